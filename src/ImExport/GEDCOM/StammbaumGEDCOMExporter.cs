namespace Genea.ImExport.GEDCOM
{
	using System;
	using System.IO;
	using System.Collections;
	using Genea.Stammbaumerstellung;

	/// <summary>
	/// Schreibt einen Stammbaum als GEDCOM-Datei.
	/// </summary>
	public class StammbaumGEDCOMExporter : ObjektExporter
	{
		private GEDCOM5_5Schreiber schreiber;
		private StammbaumElementOptionen optionen;
        
        
		/// <summary>
		/// The output file is opened here, not at export time, so it exists even if ObjektSpeichern
		/// is never called.
		/// </summary>
		public StammbaumGEDCOMExporter (FileInfo Datei)
		{
			if (Datei == null)
				throw new NullReferenceException();

			schreiber = new GEDCOM5_5Schreiber (Datei);
		}
        
        
		public override void ObjektLoeschen(ISpeicherbar O)
		{
			throw new NotSupportedException ();
		}


		public override long ObjektSpeichern(ISpeicherbar Baum)
		{
			// Baum must be a Stammbaum, or the cast gives null and this throws a
			// NullReferenceException.
			Person wurzel = (Baum as Stammbaum).Person;
			StammbaumTraversion traversion = new StammbaumTraversion (wurzel);
			traversion.importerSet = (Baum as Stammbaum).ImporterSet;
			optionen = (Baum as Stammbaum).ElementOptionen;
			// The same options as the shown tree, so the file holds the persons shown.
			traversion.ElementOptionen = optionen;

			if (schreiber == null)
				throw new NullReferenceException();
			if (wurzel == null || wurzel == Person.UnbekanntePerson)
				throw new ArgumentException();

			// Order matters: header, then all INDI records written by the event during Start, then
			// FAM records, then trailer.
			schreiber.schreibeHeader();
			
			// NeuePersonGefunden fires once per person, so each INDI record is written once.
			traversion.NeuePersonGefunden += new PersonGefundenEventHandler (traversion_PersonGefunden);
			traversion.Start();

			foreach (Familie familie in traversion.GefundeneFamilien)
			{
				schreiber.schreibeFamilie (familie.Vater, familie.Mutter, familie.Kinder);
			}
			
			schreiber.schreibeTrailer();
			// The file is closed afterwards, so the exporter can save only once.
			schreiber.schlieszeDatei();
			// Always returns 0; no Id is assigned.
			return 0;
		}


		/// <summary>
		/// Gibt ein Array der gefunden Geschwister und Halbgeschwister zurück.
		/// </summary>
		private Person[] sucheGeschwisterUndHalbgeschwister(Person p)
		{
			ArrayList erg = new ArrayList();
			erg.AddRange (p.Geschwister);
			erg.AddRange (p.Halbgeschwister);

			return (Person[]) erg.ToArray (typeof (Person));
		}


		/// <summary>
		/// Schließt die Datei.
		/// </summary>
		public void schlieszeStream()
		{
            schreiber.schlieszeDatei();
		}


		[Obsolete("Diese Funktion sollte nur zum Erstellen einer Testdatei verwendet werden.")]
		private void schreibeTestDatei()
		{
			schreiber.schreibeHeader();
			Person p = new Person ("Max", "Muster", 18000);
			p.Beruf = "Installateur";
			Ort ort = new Ort();
			ort.PLZ = 1234;
			ort.Name = "Musterdorf";
			p.Geburtsadresse = new Adresse (ort, "Beispielgasse 1");
			p.Geburtsdatum = new Datum (1, 1, 1980);
			p.Geschlecht = Geschlecht.Maennlich;
			schreiber.schreibePerson (p);

			schreiber.schreibeTrailer();
		}
		
		public override bool QuelleIstVerfuegbar
		{
			get { return true; }															   
		}

		private void traversion_PersonGefunden(object sender, PersonGefundenEventArgs e)
		{
			// Unknown parents are found too, but have no record of their own.
			if (e.Person != Person.UnbekanntePerson)
				schreiber.schreibePerson(e.Person);
		}


	}
}
