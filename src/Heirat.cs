/*
 * Represents a marriage with bride, groom, date and both partners' surnames after the wedding,
 * loaded and stored through an ImExporterSet. The id constructor copies its fields from the object
 * the marriage importer returns for that id. It keeps the partners only as ids, and the person
 * importer resolves them on first access. Saving and deleting go through the exporters and then
 * reset each partner's Heiraten. A shared static instance with unknown persons and an unknown date
 * stands for a missing marriage.
 */
using System;
using Genea.ImExport;

namespace Genea
{
	public class Heirat : ISpeicherbar
	{

		private long id;
		private Person braut;
		private Person braeutigam;
		private Datum datum;
		private ImExporterSet imExporterSet;
		private static Heirat unbekannteHeirat;
		private readonly long brautId; 
		private readonly long braeutigamId;
		private string nachnameNachHeiratBraut;
		private string nachnameNachHeiratBraeutigam;

		public Heirat()
		{}
		public Heirat(long BrautId, long BraeutigamId) : this()
		{
			brautId = BrautId;
			braeutigamId = BraeutigamId;
		}

		/// <summary>
		/// These assignments go through the gender-checking setters, so the placeholder person's
		/// gender must pass both the Weiblich and the Maennlich check.
		/// </summary>
		static Heirat()
		{
			unbekannteHeirat = new Heirat();
			unbekannteHeirat.Braeutigam = Person.UnbekanntePerson;
			unbekannteHeirat.Braut = Person.UnbekanntePerson;
			unbekannteHeirat.Datum = Datum.UnbekanntesDatum;
		}

		/// <summary>
		/// Id must be known to the marriage importer; a null result makes the field copies throw.
		/// The partner objects are not copied, only their ids, so they load later through this
		/// set's person importer.
		/// </summary>
		public Heirat(long Id, ImExporterSet ImExporterSet) : this()
		{
			id = Id;
			this.ImExporterSet = ImExporterSet;
			Heirat HeiratTemp =  ImExporterSet.HeiratImporter.LadeObjekt(Id) as Heirat;
			braeutigamId = HeiratTemp.braeutigamId;
			brautId = HeiratTemp.brautId;
			Datum = HeiratTemp.Datum;
			NachnameNachHeiratBraeutigam =  HeiratTemp.NachnameNachHeiratBraeutigam;
			NachnameNachHeiratBraut = HeiratTemp.NachnameNachHeiratBraut;
		}

		public void Speichern()
		{
			// With no exporter, nothing is saved and Id keeps its old value. The partners load
			// their marriages again on the next read, so they list this one.
			if (ImExporterSet.HeiratExporter != null)
			{
				// Id takes whatever ObjektSpeichern returns.
				id = ImExporterSet.HeiratExporter.ObjektSpeichern(this);
				Braut.Heiraten = null;
				Braeutigam.Heiraten = null;
			}
		}

		public void Loeschen()
		{
			// This uses the exporter set reached through ImExporterSet, so that set must be
			// assigned before deleting.
			Loeschen(this, ImExporterSet.ExporterSet);
			Braut.Heiraten = null;
			Braeutigam.Heiraten = null;
		}

		public static void Loeschen(ISpeicherbar Heirat, ExporterSet exporter)
		{
			exporter.HeiratExporter.ObjektLoeschen(Heirat);
		}

		public static Heirat UnbekannteHeirat
		{
			get
			{
				return unbekannteHeirat;
			}
			set
			{
				// A new value replaces the placeholder for every later reader of this property.
				unbekannteHeirat = value;
			}
		}

		public long Id 
		{
			get
			{
				return id;
			}
		}

		public Datum Datum
		{
			get
			{
				return datum;
			}
			set
			{
				datum = value;
			}
		}

		public Person Braut
		{
			get
			{
				// The first read loads the bride by brautId and caches her; a bride set through
				// the setter is returned without loading.
				if (braut == null)
					braut = ImExporterSet.PersonImporter.LadeObjekt(brautId) as Person;
				return braut;
			}
			set
			{
				// Geschlecht.Equals is true when either side is Unbekannt, so Weiblich and
				// Unbekannt pass, while Maennlich throws.
				if (value.Geschlecht.Equals(Geschlecht.Weiblich))
					braut = value;
				else
					throw new ArgumentException("Das Geschlecht der Braut muss Geschlecht.Weiblich oder Geschlecht.Unbekannt sein");
			}
		}

		public Person Braeutigam
		{
			get
			{
				if (braeutigam == null)
					braeutigam = ImExporterSet.PersonImporter.LadeObjekt(braeutigamId) as Person;
				return braeutigam;
			}
			set
			{
				if (value.Geschlecht.Equals(Geschlecht.Maennlich))
					braeutigam = value;
				else
					throw new ArgumentException("Das Geschlecht des Bräutigams muss Geschlecht.Maennlich oder Geschlecht.Unbekannt sein");
			}
		}


		public string NachnameNachHeiratBraut
		{
			get
			{
				if (nachnameNachHeiratBraut == null || nachnameNachHeiratBraut == "")
					return nachnameNachHeiratBraut;
				else
					return nachnameNachHeiratBraut;
			}
			set
			{
				nachnameNachHeiratBraut = value;
			}
		}

		public string NachnameNachHeiratBraeutigam
		{
			get
			{
				if (nachnameNachHeiratBraeutigam == null || nachnameNachHeiratBraeutigam == "")
					return nachnameNachHeiratBraeutigam;
				else
					return nachnameNachHeiratBraeutigam;
			}
			set
			{
				nachnameNachHeiratBraeutigam = value;
			}
		}

		public override bool Equals(object obj)
		{
			Heirat Heirat = obj as Heirat;
			if (Heirat == null)
				return false;
			// Reading Braut and Braeutigam here may load both partners through the importer before
			// they are compared.
			return (this.Braut == Heirat.Braut &&
				this.Braeutigam == Heirat.Braeutigam &&
				this.Datum == Heirat.Datum);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		#region ISpeicherbar-Mitglieder

		public Genea.ImExport.ImExporterSet ImExporterSet
		{
			get
			{
				return imExporterSet;
			}
			set
			{
				imExporterSet = value;
			}
		}

		#endregion
	}
}
