using System;
using NUnit;
using NUnit.Framework;
using Genea;
using Genea.ImExport.Datenbank;
using Genea.ImExport;

namespace Genea.UnitTest{
	/// <summary>
	/// Fasst alle Tests zum import & export der Objekte mit ODBC zusammen.
	/// </summary>
	[TestFixture]
	public class DBImExport: HauptForm{
		/// <summary>
		/// Holds the place loaded back in TesteOrtDB; while it stays null, test persons get the
		/// unknown address.
		/// </summary>
		Ort ortRef = null;
		[Test]
		[Category("db-abhaengig")]
		public void TesteVerbindung(){
			Console.Out.WriteLine("Beginne Verbindungstest");
			// Each importer and exporter must report its source as available; any false one fails
			// the test before any data is written.
			Assert.IsTrue(ortImporter.QuelleIstVerfuegbar);
			Assert.IsTrue(heiratImporter.QuelleIstVerfuegbar);
			Assert.IsTrue(personImporter.QuelleIstVerfuegbar);
			Assert.IsTrue(ortExporter.QuelleIstVerfuegbar);
			Assert.IsTrue(heiratExporter.QuelleIstVerfuegbar);
			Assert.IsTrue(personExporter.QuelleIstVerfuegbar);

			Console.Out.WriteLine("Im-/ Exporter OK.");
		}


		[Test]
		[Category("db-abhaengig")]
		[Ignore("Neue Orte könenn noch nicht geschrieben werden, da Programmzeilen fehlen, die zwischen INSERT und UPDATE unterscheiden.")]
		public void TesteOrtDB(){
			/*TESTPLAN: Es wird ein neuer Ort mit Hilfe des Exporters in die DB geschrieben
			 * Anschließend wird ein neues (vergleichbares) Objekt mit der selben PLZ erstellt
			 * und mit dem Importer in die DB gelesen. Die Objekte sollten dann gleich sein.
			 */
			Ort Ort = new Ort();
			Ort.Name="Komischdorf";
			Ort.PLZ = 1234;
			ortExporter.ObjektSpeichern(Ort);
			// A fresh place carrying only the postcode serves as the search pattern, so the loaded
			// object comes from the database and not from memory.
			Ort = new Ort(1234,imExporterSet);
			ortRef = (Ort)ortImporter.LadeAehnlicheObjekte(Ort)[0];
			ortExporter.ObjektLoeschen(ortRef);	
		}


		[Test]
		[Category("db-abhaengig")]
		public void TestePersonDB(){
			//Hier wird der Mann gestestet
			Person person = initialisierePerson(true);
			personExporter.ObjektSpeichern(person);
			Person verglPerson = (Person)personImporter.LadeAehnlicheObjekte(person)[0];
			Assert.AreEqual(person, verglPerson);
			// A newly built test person is passed for deletion rather than the saved object, so
			// deletion relies on matching equal data.
			personExporter.ObjektLoeschen(initialisierePerson(true));
		}

		[Test]
		[Category("db-abhaengig")]
		public void TesteHeiratDB(){
			// Every call to initialisiereHeirat builds new objects, so saving, loading, comparing
			// and deleting each use separate but equal instances.
			heiratExporter.ObjektSpeichern(initialisiereHeirat());
			Heirat heirat = (Heirat)heiratImporter.LadeAehnlicheObjekte(initialisiereHeirat())[0];
			Assert.AreEqual(initialisiereHeirat(), heirat);
			heiratExporter.ObjektLoeschen(initialisiereHeirat());
		}


		/// <summary>
		/// Runs the tests outside NUnit in a fixed order and ends with the same cleanup as the
		/// fixture teardown.
		/// </summary>
		public static void Main(){
			DBImExport set = new DBImExport();
			set.TesteVerbindung();
      set.TestePersonDB();
			set.TesteHeiratDB();
			set.Aufraeumen();
		}
		[OneTimeTearDown]
		public void Aufraeumen(){
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Initialisiert eine Person mit Test-Daten.
		/// </summary>
		/// <param name="maennlich">Ist die Person männlich?</param>
		private Person initialisierePerson(bool maennlich){
			Person person = new Person();
			person.Vorname="Hans";
			person.NachnameBeiGeburt="Test";
			person.Beruf="Programmierer";
			// Uses the place from TesteOrtDB when one was loaded; otherwise the shared unknown
			// address is used.
			if(ortRef != null)person.Geburtsadresse = new Adresse(ortRef, "Siemensstraße 15");
			else person.Geburtsadresse = Adresse.UnbekannteAdresse;
			person.Geburtsdatum = new Datum(21,9,1986);
			if(maennlich)person.Geschlecht=Geschlecht.Maennlich;
			else person.Geschlecht = Geschlecht.Weiblich;
			// Overwrites the birth surname set a few lines above, so the person is stored as
			// "Hubert".
			person.NachnameBeiGeburt="Hubert";
			// A month of 0 is rejected by the Monat setter, so this date keeps only day and year.
			person.Sterbedatum = new Datum(15,0,2009);
			person.Taufdatum = Datum.unbekanntesDatum;
			return person;
		}
		/// <summary>
		/// Erzeugt eine neue Heirat mit Test-Informationen.
		/// </summary>
		/// <returns>Die neue Heirat</returns>
		private Heirat initialisiereHeirat(){
			Heirat heirat = new Heirat();
			heirat.Braut=initialisierePerson(false);
			heirat.Braeutigam = initialisierePerson(true);
			// Year 0 counts as unknown, so this date equals any date that falls on 12 December.
			heirat.Datum=new Datum(12,12,0);
			heirat.NachnameNachHeiratBraut = "Test";
			heirat.NachnameNachHeiratBraeutigam = "Test";
			return heirat;
		}
	}
}
