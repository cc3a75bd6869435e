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
		public void TesteOrtDB(){
			/*TESTPLAN: Es wird ein neuer Ort mit Hilfe des Exporters in die DB geschrieben
			 * Anschließend wird ein neues (vergleichbares) Objekt mit der selben PLZ erstellt
			 * und mit dem Importer in die DB gelesen. Die Objekte sollten dann gleich sein.
			 */
			Ort Ort = new Ort();
			Ort.Name="Komischdorf";
			Ort.PLZ = 9999;
			ortExporter.ObjektSpeichern(Ort);
			// With the caches emptied (as after a restart), the loaded object comes from the
			// database and not from memory.
			Testhilfe.CachesLeeren(imExporterSet);
			Ort = new Ort(9999,imExporterSet);
			ortRef = (Ort)ortImporter.LadeAehnlicheObjekte(Ort)[0];
			Assert.AreEqual("Komischdorf", ortRef.Name);
			ortExporter.ObjektLoeschen(ortRef);	
		}


		[Test]
		[Category("db-abhaengig")]
		public void TestePersonDB(){
			//Hier wird der Mann gestestet
			Person person = initialisierePerson(true);
			person.Speichern();
			Testhilfe.CachesLeeren(imExporterSet);
			Person verglPerson = (Person)personImporter.LadeAehnlicheObjekte(initialisierePerson(true))[0];
			Assert.AreEqual(person, verglPerson);
			Assert.AreEqual(person.Id, verglPerson.Id);
			// Deleting removes the row, so the same search finds nothing afterwards.
			verglPerson.Loeschen();
			Testhilfe.CachesLeeren(imExporterSet);
			Assert.AreEqual(0, personImporter.LadeAehnlicheObjekte(initialisierePerson(true)).Count);
			if(ortRef != null)ortExporter.ObjektLoeschen(ortRef);
		}

		[Test]
		[Category("db-abhaengig")]
		public void TesteHeiratDB(){
			// The partners are stored first, as the program does, so the marriage refers to their
			// ids; after a restart the bride finds the marriage and her name after it.
			Heirat heirat = initialisiereHeirat();
			heirat.Braut.Speichern();
			heirat.Braeutigam.Speichern();
			heirat.Speichern();
			Testhilfe.CachesLeeren(imExporterSet);
			Person braut = (Person)personImporter.LadeObjekt(heirat.Braut.Id);
			Assert.AreEqual(1, braut.Heiraten.Count);
			Heirat geladen = (Heirat)braut.Heiraten[0];
			Assert.AreEqual(heirat.Id, geladen.Id);
			Assert.AreEqual(heirat.Braeutigam.Id, geladen.Braeutigam.Id);
			Assert.IsTrue(heirat.Datum.Equals(geladen.Datum));
			Assert.AreEqual("Test", braut.Nachname);
			geladen.Loeschen();
			geladen.Braut.Loeschen();
			geladen.Braeutigam.Loeschen();
		}

		/// <summary>
		/// A stored family read back after a restart: parents, birthplace name, full siblings and
		/// a half-sibling through the father; the father is found by both his marriages.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteFamilieDB(){
			Person vater = neuePerson("Fritz", Geschlecht.Maennlich, null, null);
			Person mutter = neuePerson("Frieda", Geschlecht.Weiblich, null, null);
			Person zweiteFrau = neuePerson("Frauke", Geschlecht.Weiblich, null, null);
			Person kind = neuePerson("Karl", Geschlecht.Maennlich, vater, mutter);
			Ort ort = new Ort();
			ort.PLZ = 98765;
			ort.Name = "Familiendorf";
			kind.Geburtsadresse = new Adresse(ort, "Kirchweg 1");
			kind.Speichern();
			Person bruder = neuePerson("Bernd", Geschlecht.Maennlich, vater, mutter);
			Person halbschwester = neuePerson("Hanna", Geschlecht.Weiblich, vater, zweiteFrau);
			Heirat ersteHeirat = Testhilfe.NeueHeirat(imExporterSet, vater, mutter, new Datum(1, 5, 1950), null, null);
			Heirat zweiteHeirat = Testhilfe.NeueHeirat(imExporterSet, vater, zweiteFrau, new Datum(1, 5, 1960), null, null);

			Testhilfe.CachesLeeren(imExporterSet);
			Person vorlage = new Person();
			vorlage.ImExporterSet = imExporterSet;
			vorlage.Vorname = "Fritz";
			vorlage.Geschlecht = Geschlecht.Maennlich;
			vorlage.Heiraten = new System.Collections.ArrayList{ersteHeirat, zweiteHeirat};
			Assert.AreEqual(1, personImporter.LadeAehnlicheObjekte(vorlage).Count);
			Person geladen = (Person)personImporter.LadeObjekt(kind.Id);
			Assert.AreEqual("Fritz", geladen.Vater.Vorname);
			Assert.AreEqual("Frieda", geladen.Mutter.Vorname);
			Assert.AreEqual("Familiendorf", geladen.Geburtsadresse.Ort.Name);
			Assert.AreEqual("Kirchweg 1", geladen.Geburtsadresse.Anschrift);
			Assert.AreEqual(1, geladen.Geschwister.Count);
			Assert.AreEqual(bruder.Id, ((Person)geladen.Geschwister[0]).Id);
			Assert.AreEqual(1, geladen.Halbgeschwister.Count);
			Assert.AreEqual(halbschwester.Id, ((Person)geladen.Halbgeschwister[0]).Id);

			ersteHeirat.Loeschen();
			zweiteHeirat.Loeschen();
			foreach(Person p in new Person[]{halbschwester, bruder, kind, zweiteFrau, mutter, vater})
				p.Loeschen();
			ortExporter.ObjektLoeschen(ort);
		}

		/// <summary>
		/// A person saved in this session is found by a search template at once.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteSucheNachSpeichern(){
			Person person = neuePerson("Sabine", Geschlecht.Weiblich, null, null);
			Person vorlage = new Person();
			vorlage.ImExporterSet = imExporterSet;
			vorlage.Vorname = "Sabine";
			vorlage.NachnameBeiGeburt = "Familientest";
			vorlage.Geschlecht = Geschlecht.Weiblich;
			System.Collections.ArrayList gefunden = personImporter.LadeAehnlicheObjekte(vorlage);
			Assert.AreEqual(1, gefunden.Count);
			Assert.AreSame(person, gefunden[0]);
			person.Loeschen();
		}

		private Person neuePerson(string vorname, Geschlecht geschlecht, Person vater, Person mutter){
			return Testhilfe.NeuePerson(imExporterSet, "Familientest", vorname, geschlecht, vater, mutter);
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
			Dispose();
		}

		/// <summary>
		/// Initialisiert eine Person mit Test-Daten.
		/// </summary>
		/// <param name="maennlich">Ist die Person männlich?</param>
		private Person initialisierePerson(bool maennlich){
			Person person = new Person();
			person.ImExporterSet = imExporterSet;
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
			heirat.ImExporterSet = imExporterSet;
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
