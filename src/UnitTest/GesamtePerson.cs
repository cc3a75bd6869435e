using System;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Genea;
using Genea.Eingabe;

namespace Genea.UnitTest{
	/// <summary>
	/// Gesamte Person: der PersonBearbeitenDialog mit seinen Heiraten und Kindern, verbunden wie in
	/// HauptForm.
	/// </summary>
	[TestFixture]
	public class GesamtePerson: HauptForm{
		[SetUp]
		[TearDown]
		public void Aufraeumen(){
			Testhilfe.PersonenLoeschen(imExporterSet, "Personentest");
		}

		/// <summary>
		/// A new person entered with a new marriage: the marriage is saved with the person and
		/// refers to the person's new id, as after Eingeben.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteNeuePersonMitHeirat(){
			Person mann = neuePerson("Paul", Geschlecht.Maennlich, null);
			Person frau = new Person();
			frau.ImExporterSet = imExporterSet;
			PersonBearbeitenDialog dialog = new PersonBearbeitenDialog(frau);
			dialog.ImExporterSet = imExporterSet;
			Heirat heirat = new Heirat();
			heirat.ImExporterSet = imExporterSet;
			heirat.Braut = frau;
			heirat.Braeutigam = mann;
			heirat.Datum = new Datum(1900);
			dialog.Heiraten.Add(heirat);
			frau.Vorname = "Paula";
			frau.NachnameBeiGeburt = "Personentest";
			frau.Geschlecht = Geschlecht.Weiblich;
			frau.Heiraten = dialog.Heiraten;
			frau.Speichern();

			Assert.AreNotEqual(0, heirat.Id);
			Assert.AreEqual(1, mann.Heiraten.Count);
			Assert.AreEqual(frau.Id, ((Heirat)mann.Heiraten[0]).Braut.Id);
			heirat.Loeschen();
		}

		/// <summary>
		/// The dialog lists the stored marriage and child; its Löschen buttons delete the marriage
		/// and unlink the child.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteHeiratLoeschenUndKindEntfernen(){
			Person mann = neuePerson("Peter", Geschlecht.Maennlich, null);
			Person frau = neuePerson("Petra", Geschlecht.Weiblich, null);
			Heirat heirat = new Heirat();
			heirat.ImExporterSet = imExporterSet;
			heirat.Braut = frau;
			heirat.Braeutigam = mann;
			heirat.Datum = new Datum(1920);
			heirat.Speichern();
			Person kind = neuePerson("Pia", Geschlecht.Weiblich, frau);

			PersonBearbeitenDialog dialog = new PersonBearbeitenDialog(frau);
			dialog.ImExporterSet = imExporterSet;
			dialog.Show();
			ListView heiraten = (ListView)Testhilfe.Privat(dialog, "heiratAuswahlControl");
			ListView kinder = (ListView)Testhilfe.Privat(dialog, "kinderAuswahlControl1");
			Assert.AreEqual(1, heiraten.Items.Count);
			Assert.AreEqual(1, kinder.Items.Count);
			Assert.AreSame(kind, kinder.Items[0].Tag);

			heiraten.Items[0].Selected = true;
			klicken(dialog, "buttonHeiratLoeschen_Click");
			kinder.Items[0].Selected = true;
			klicken(dialog, "buttonKinderLoeschen_Click");
			dialog.Close();

			Assert.AreEqual(0, heiraten.Items.Count);
			Assert.AreEqual(0, kinder.Items.Count);
			Assert.AreEqual(0, mann.Heiraten.Count);
			Assert.AreEqual(0, heiratImporter.LadeAehnlicheObjekte(heirat).Count);
			Assert.AreEqual(Person.UnbekanntePerson, kind.Mutter);
			Assert.AreEqual(0, frau.Kinder.Count);
		}

		private static void klicken(Form dialog, string methode){
			dialog.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[]{dialog, EventArgs.Empty});
		}

		private Person neuePerson(string vorname, Geschlecht geschlecht, Person mutter){
			return Testhilfe.NeuePerson(imExporterSet, "Personentest", vorname, geschlecht, null, mutter);
		}
	}
}
