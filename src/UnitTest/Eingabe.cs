using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Genea;
using Genea.Eingabe;
using Genea.ImExport;
using Genea.ImExport.Datenbank;

namespace Genea.UnitTest{
	/// <summary>
	/// Die Eingabedialoge für Geburten, Heiraten und Sterbefälle, die Personensuche und die
	/// Ortsfelder, verbunden wie in HauptForm.
	/// </summary>
	[TestFixture]
	public class Eingabe: HauptForm{
		[SetUp]
		[TearDown]
		public void Aufraeumen(){
			Testhilfe.PersonenLoeschen(imExporterSet, "Eingabetest");
		}

		[Test]
		[Category("db-abhaengig")]
		public void TesteGeburtEingebenUndBearbeiten(){
			// Eingeben: the dialog's fields become a new person, as HauptForm saves them.
			GeburtsdatenBearbeitenDialog dialog = new GeburtsdatenBearbeitenDialog();
			dialog.ImExporterSet = imExporterSet;
			dialog.Vorname = "Greta";
			dialog.Nachname = "Eingabetest";
			dialog.Geschlecht = Geschlecht.Weiblich;
			dialog.Geburtsdatum = new Datum(1, 2, 1903);
			dialog.Geburtsadresse = new Adresse(neuerOrt(1235, "Testdorf"), "Am Bach 3");
			Person person = new Person();
			person.Vorname = dialog.Vorname;
			person.NachnameBeiGeburt = dialog.Nachname;
			person.Geschlecht = dialog.Geschlecht;
			person.Geburtsdatum = dialog.Geburtsdatum;
			person.Geburtsadresse = dialog.Geburtsadresse;
			person.ImExporterSet = imExporterSet;
			person.Speichern();

			// Bearbeiten after a restart: the edit dialog shows the stored birth with its place.
			Testhilfe.CachesLeeren(imExporterSet);
			Person geladen = (Person)personImporter.LadeObjekt(person.Id);
			dialog = new GeburtsdatenBearbeitenDialog(geladen);
			Assert.AreEqual("Greta", dialog.Vorname);
			Assert.AreEqual("Testdorf", dialog.Geburtsadresse.Ort.Name);
			Assert.AreEqual("19030201", dialog.Geburtsdatum.ToDBString());
			geladen.Loeschen();
			ortExporter.ObjektLoeschen(geladen.Geburtsadresse.Ort);
		}

		[Test]
		[Category("db-abhaengig")]
		public void TesteHeiratBearbeitenUndAuswaehlen(){
			Person mann = neuePerson("Hugo", Geschlecht.Maennlich);
			Person frau = neuePerson("Hilde", Geschlecht.Weiblich);
			Heirat heirat = Testhilfe.NeueHeirat(imExporterSet, mann, frau, new Datum(3, 4, 1925), "Verheiratet", "Eingabetest");

			// The partner's marriage list is read again after the save and offered for choice.
			HeiratsAuswahlDialog auswahl = new HeiratsAuswahlDialog(mann);
			auswahl.Show();
			Assert.IsNull(auswahl.Heirat);
			ListView liste = (ListView)Testhilfe.Privat(auswahl, "heiratAuswahlControl");
			Assert.AreEqual(1, liste.Items.Count);
			liste.Items[0].Selected = true;
			Assert.AreSame(heirat, auswahl.Heirat);
			auswahl.Close();

			// The edit dialog keeps the names after the marriage.
			HeiratsDatenBearbeitenDialog dialog = new HeiratsDatenBearbeitenDialog(auswahl.Heirat);
			Assert.AreEqual("Verheiratet", dialog.NachnameNachHochzeitBraut);
			Assert.AreEqual("Eingabetest", dialog.NachnameNachHochzeitBraeutigam);
			Assert.AreEqual("Hilde Verheiratet (geb. Eingabetest)", frau.Name);

			// After a later second marriage she bears its surname.
			Heirat zweite = Testhilfe.NeueHeirat(imExporterSet, mann, frau, new Datum(1930), "Zweitname", null);
			Assert.AreEqual("Hilde Zweitname (geb. Eingabetest)", frau.Name);
			zweite.Loeschen();
			heirat.Loeschen();
			mann.Loeschen();
			frau.Loeschen();
		}

		/// <summary>
		/// Heiratsdaten > Eingeben with the groom left empty: the bride takes the father, Beruf
		/// and new residence of the dialog, though she had a father before.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteHeiratEingeben(){
			Person vater = neuePerson("Veit", Geschlecht.Maennlich);
			Person frau = Testhilfe.NeuePerson(imExporterSet, "Eingabetest", "Erna", Geschlecht.Weiblich, neuePerson("Alfons", Geschlecht.Maennlich), null);
			Testhilfe.Bedienen<HeiratsDatenBearbeitenDialog>(dialog => {
				dialog.Braut = frau;
				dialog.BrautVater = vater;
				dialog.BrautBeruf = "Magd";
				dialog.Wohnadresse = new Adresse(neuerOrt(44003, "Neudorf"), "Weg 1");
				Testhilfe.Bedienen<HeiratsDatenBearbeitenDialog>(naechster => naechster.DialogResult = DialogResult.Cancel);
				dialog.DialogResult = DialogResult.OK;
			});
			Testhilfe.Klicken(this, "menuItemPersonendatenHeiratEingeben_Click");

			Testhilfe.CachesLeeren(imExporterSet);
			Person geladen = (Person)personImporter.LadeObjekt(frau.Id);
			Assert.AreEqual(vater.Id, geladen.Vater.Id);
			Assert.AreEqual("Magd", geladen.Beruf);
			Assert.AreEqual("Weg 1", geladen.Wohnadresse.Anschrift);
			Assert.AreEqual(44003, geladen.Wohnadresse.Ort.PLZ);
			Heirat heirat = (Heirat)geladen.Heiraten[0];
			Assert.AreEqual(Person.UnbekanntePerson, heirat.Braeutigam);
			heirat.Loeschen();
			ortExporter.ObjektLoeschen(geladen.Wohnadresse.Ort);
		}

		[Test]
		[Category("db-abhaengig")]
		public void TesteSterbedatenBearbeiten(){
			Person person = neuePerson("Otto", Geschlecht.Maennlich);
			person.Sterbedatum = new Datum(5, 6, 1950);
			person.Beruf = "Bauer";
			SterbedatenBearbeitenDialog dialog = new SterbedatenBearbeitenDialog(person);
			dialog.ImExporterSet = imExporterSet;
			Assert.AreSame(person, dialog.Person);
			Assert.AreEqual("Bauer", dialog.Beruf);
			Assert.AreEqual(1950, dialog.Sterbedatum.Jahr);
			person.Loeschen();
		}

		/// <summary>
		/// The search by sex finds married and unmarried persons; a chosen partner narrows it to
		/// the persons married to that partner, a date to the parts given, a place to its PLZ.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TestePersonensuche(){
			Person ledig = neuePerson("Ludwig", Geschlecht.Maennlich);
			Person mann = neuePerson("Max", Geschlecht.Maennlich);
			Person frau = neuePerson("Mia", Geschlecht.Weiblich);
			Heirat heirat = Testhilfe.NeueHeirat(imExporterSet, mann, frau, new Datum(1920), "Erstname", "Eingabetest");
			Heirat zweite = Testhilfe.NeueHeirat(imExporterSet, Person.UnbekanntePerson, frau, new Datum(1930), "Zweitname", null);

			PersonAuswahlDialog dialog = new PersonAuswahlDialog(imExporterSet);
			dialog.NachnameBeiGeburt = "Eingabetest";
			dialog.Geschlecht = Geschlecht.Maennlich;
			CollectionAssert.AreEquivalent(new Person[]{ledig, mann}, suchen(dialog));
			dialog.Partner = frau;
			CollectionAssert.AreEquivalent(new Person[]{mann}, suchen(dialog));
			dialog.Partner = Person.UnbekanntePerson;
			dialog.Geschlecht = Geschlecht.Unbekannt;
			CollectionAssert.AreEquivalent(new Person[]{ledig, mann, frau}, suchen(dialog));
			dialog.NachnameBeiGeburt = "";
			dialog.Nachname = "Zweitname";
			CollectionAssert.AreEquivalent(new Person[]{frau}, suchen(dialog));
			dialog.Nachname = "Erstname";
			CollectionAssert.IsEmpty(suchen(dialog));
			dialog.Nachname = "Eingabetest";
			CollectionAssert.AreEquivalent(new Person[]{ledig, mann}, suchen(dialog));
			dialog.Nachname = "";
			dialog.NachnameBeiGeburt = "Eingabetest";

			ledig.Geburtsdatum = new Datum(5, 7, 1853);
			mann.Geburtsdatum = new Datum(1, 1, 1853);
			frau.Wohnadresse = new Adresse(neuerOrt(44002, ""), "");
			foreach(Person p in new Person[]{ledig, mann, frau})
				p.Speichern();
			dialog.GeburtsDatum = new Datum(5, 7, 1853);
			CollectionAssert.AreEquivalent(new Person[]{ledig}, suchen(dialog));
			dialog.GeburtsDatum = new Datum(1853);
			CollectionAssert.AreEquivalent(new Person[]{ledig, mann}, suchen(dialog));
			dialog.GeburtsDatum = Datum.UnbekanntesDatum;
			dialog.Wohnadresse = frau.Wohnadresse;
			CollectionAssert.AreEquivalent(new Person[]{frau}, suchen(dialog));
			ortExporter.ObjektLoeschen(frau.Wohnadresse.Ort);
			heirat.Loeschen();
			zweite.Loeschen();
			foreach(Person p in new Person[]{ledig, mann, frau})
				p.Loeschen();
		}

		/// <summary>
		/// The place fields look the name up by PLZ and the PLZ by name; a place not stored yet
		/// leaves the other field as it is.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteOrtSuche(){
			Ort ort = neuerOrt(44236, "Suchdorf");
			ortExporter.ObjektSpeichern(ort);
			OrtControl feld = new OrtControl();
			feld.OrtImporter = ortImporter;
			feld.PLZ = 44236;
			feld.LadeOrtPLZ();
			Assert.AreEqual("Suchdorf", feld.Ortsname);
			feld.PLZ = 0;
			feld.Ortsname = "Suchdorf";
			feld.LadeOrtName();
			Assert.AreEqual(44236, feld.PLZ);
			Assert.AreEqual("Suchdorf", feld.Ortsname);
			feld.PLZ = 0;
			feld.Ortsname = "Nirgendwo";
			feld.LadeOrtName();
			Assert.AreEqual(0, feld.PLZ);
			ortExporter.ObjektLoeschen(ort);
		}

		/// <summary>
		/// Lists the persons the search dialog finds, as its "Personen suchen" button does.
		/// </summary>
		private ArrayList suchen(PersonAuswahlDialog dialog){
			dialog.ZeigeUnbekanntePerson = false;
			typeof(PersonAuswahlDialog).GetMethod("personenSuchen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
			ArrayList personen = new ArrayList();
			foreach(ListViewItem item in ((ListView)Testhilfe.Privat(dialog, "listViewPersonen")).Items)
				personen.Add(item.Tag);
			return personen;
		}

		private static Ort neuerOrt(long plz, string name){
			Ort ort = new Ort();
			ort.PLZ = plz;
			ort.Name = name;
			return ort;
		}

		private Person neuePerson(string vorname, Geschlecht geschlecht){
			return Testhilfe.NeuePerson(imExporterSet, "Eingabetest", vorname, geschlecht, null, null);
		}
	}
}
