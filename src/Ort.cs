/*
 * Represents a place keyed by postcode, where PLZ 0 and an empty name mark an unknown place; the
 * PLZ also serves as its storage id. The loading constructor takes the name from the place
 * importer, and Speichern and Loeschen hand the object to the exporters. Equals treats a zero PLZ
 * or an empty name on either side as matching anything.
 */
using Genea.ImExport;

namespace Genea
{
	public class Ort : ISpeicherbar
	{

		private long plz;
		private string name;
		private ImExporterSet imExporterSet;
		private static Ort unbekannterOrt;

		static Ort()
		{
			unbekannterOrt = new Ort();
			unbekannterOrt.PLZ = 0;
			unbekannterOrt.Name = "";			
		}

		public Ort()
		{
		}


		//
		// PLZ == 0 -> unbekanntes Objekt
		//
		public Ort(long PLZ, ImExporterSet ImExporterSet)
		{
			this.ImExporterSet = ImExporterSet;
			if (PLZ != 0) 
			{ 
				Ort ortTemp =  ImExporterSet.OrtImporter.LadeObjekt(PLZ) as Ort;
				this.PLZ = PLZ;
				// A postcode the importer does not hold keeps an empty name.
				Name = ortTemp != null ? ortTemp.Name : "";
			}
			else
			{
				// PLZ here is the parameter, not the property, so the field keeps its default of
				// 0.
				PLZ = 0;
				Name = "";
			}
		}

		public void Speichern()
		{
			if (ImExporterSet.OrtExporter != null)
				ImExporterSet.OrtExporter.ObjektSpeichern(this);
		}

		public void Loeschen()
		{
			Loeschen(this, ImExporterSet.ExporterSet);
			// With PLZ reset to 0, the object afterwards matches any postcode in Equals.
			PLZ = 0;
		}

		public static void Loeschen(ISpeicherbar Ort, ExporterSet exporter)
		{
			exporter.OrtExporter.ObjektLoeschen(Ort);
		}

		public long PLZ
		{
			get
			{
				return plz;
			}
			set
			{
				plz = value;
			}
		}

		public string Name 
		{
            
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public static Ort UnbekannterOrt
		{
			get
			{
				return unbekannterOrt;
			}
		}

		public override bool Equals(object obj)
		{
			Ort Ort = obj as Ort;
			if (Ort != null)
			{
				// For example, 12345 "Ahrweiler" equals 12345 "" and 0 "", but not 54321
				// "Ahrweiler".
				if ((this.PLZ == 0 || Ort.PLZ == 0 || this.PLZ == Ort.PLZ) &&
					(this.Name == "" || Ort.Name == "" || this.Name == Ort.Name))
					return true;
				else
					return false;
			}
			else
				return false;
		}

		#region ISpeicherbar-Mitglieder

		long ISpeicherbar.Id
		{
			get
			{
				// Exporters therefore key places by postcode.
				return this.PLZ;
			}
		}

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
		
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
		
		
		public override string ToString ()
		{
			// The shared unknown instance and any place without PLZ and name print as unknown.
			if (this == UnbekannterOrt || (this.PLZ == 0 && this.Name == ""))
				return "Unbekannter Ort";
			return this.PLZ + " " + this.Name;
		}
	}
}
