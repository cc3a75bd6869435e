/*
 * Exercises PersonBearbeitenDialog as HauptForm wires it, with the fixture inheriting HauptForm
 * for its shared imExporterSet and importers. Each test creates persons with the birth name
 * "Personentest", calls the dialog's click handlers through Testhilfe.Klicken, and answers the
 * nested dialogs those handlers open with Testhilfe.Bedienen, queued before the click. Results are
 * checked on the objects in memory and, after the importer caches are emptied, on objects loaded
 * anew. PersonenLoeschen removes only persons, so the tests delete their marriages themselves.
 */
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
		/// <summary>
		/// Running before and after every test means a test that fails midway still leaves no
		/// "Personentest" persons for the next one.
		/// </summary>
		[SetUp]
		[TearDown]
		public void Aufraeumen(){
			Testhilfe.PersonenLoeschen(imExporterSet, "Personentest");
		}

		/// <summary>
		/// Eingeben: "Neu..." of the marriages puts the new person into the bride's field by the
		/// chosen sex, "Neu..." of the children lists the child; both are stored with the person's
		/// new id on OK.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteNeuePersonMitHeiratUndKind(){
			Person mann = neuePerson("Paul", Geschlecht.Maennlich, null);
			Person frau = new Person();
			frau.ImExporterSet = imExporterSet;
			PersonBearbeitenDialog dialog = new PersonBearbeitenDialog(frau);
			dialog.ImExporterSet = imExporterSet;
			dialog.Vorname = "Paula";
			dialog.NachnameBeiGeburt = "Personentest";
			dialog.Geschlecht = Geschlecht.Weiblich;
			Person braut = null;
			// Bedienen has to be queued before the click, because the handler shows the dialog
			// modally and blocks until the timer's action sets DialogResult. The captured Braut
			// shows where the dialog placed the new female person.
			Testhilfe.Bedienen<HeiratsDatenBearbeitenDialog>(d => { braut = d.Braut; d.Braeutigam = mann; d.DialogResult = DialogResult.OK; });
			Testhilfe.Klicken(dialog, "buttonHeiratNeu_Click");
			Assert.AreSame(frau, braut);
			Testhilfe.Bedienen<PersonBearbeitenDialog>(d => { d.Vorname = "Pius"; d.NachnameBeiGeburt = "Personentest"; d.DialogResult = DialogResult.OK; });
			Testhilfe.Klicken(dialog, "buttonKinderNeu_Click");
			// At this point the child is only listed in the dialog; it is stored when the person
			// is saved.
			Assert.AreEqual(1, ((ListView)Testhilfe.Privat(dialog, "kinderAuswahlControl1")).Items.Count);

			// OK, as Gesamte Person > Eingeben saves the person.
			dialog.PersonUebernehmen(frau);
			// The person gets its id only on this save, so the marriage and child stored with it
			// must carry that new id.
			frau.Speichern();
			Heirat heirat = (Heirat)frau.Heiraten[0];
			// Without emptying the caches, LadeObjekt could hand back the same objects in memory,
			// and the check would not reach the database.
			Testhilfe.CachesLeeren(imExporterSet);
			Person geladen = (Person)personImporter.LadeObjekt(frau.Id);
			Assert.AreEqual(mann.Id, ((Heirat)geladen.Heiraten[0]).Braeutigam.Id);
			Assert.AreEqual("Pius", ((Person)geladen.Kinder[0]).Vorname);
			heirat.Loeschen();
		}

		/// <summary>
		/// "Heiraten: Bearbeiten..." edits only the chosen marriage and lists it anew.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteGewaehlteHeiratBearbeiten(){
			Person mann = neuePerson("Paul", Geschlecht.Maennlich, null);
			Heirat erste = Testhilfe.NeueHeirat(imExporterSet, mann, neuePerson("Petra", Geschlecht.Weiblich, null), new Datum(1920), null, null);
			Heirat zweite = Testhilfe.NeueHeirat(imExporterSet, mann, neuePerson("Pauline", Geschlecht.Weiblich, null), new Datum(1930), null, null);
			PersonBearbeitenDialog dialog = new PersonBearbeitenDialog(mann);
			dialog.ImExporterSet = imExporterSet;
			dialog.Show();
			// Only the second marriage is selected, so the edit handler must open one dialog for
			// it alone.
			ListView liste = (ListView)Testhilfe.Privat(dialog, "heiratAuswahlControl");
			foreach(ListViewItem item in liste.Items)
				item.Selected = item.Tag == zweite;
			// Counting the openings proves that exactly one marriage was edited, not every listed
			// one.
			int geoeffnet = 0;
			Testhilfe.Bedienen<HeiratsDatenBearbeitenDialog>(d => { geoeffnet++; d.Datum = new Datum(1931); d.DialogResult = DialogResult.OK; });
			Testhilfe.Klicken(dialog, "buttonHeiratBearbeiten_Click");
			dialog.Close();
			Assert.AreEqual(1, geoeffnet);
			Assert.AreEqual(1920, erste.Datum.Jahr);
			Assert.AreEqual(1931, zweite.Datum.Jahr);
			// Either row may hold the edited marriage, because the list's order is not fixed here.
			Assert.IsTrue(liste.Items[0].SubItems[1].Text == "1931" || liste.Items[1].SubItems[1].Text == "1931");
			erste.Loeschen();
			zweite.Loeschen();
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
			Heirat heirat = Testhilfe.NeueHeirat(imExporterSet, mann, frau, new Datum(1920), null, null);
			Person kind = neuePerson("Pia", Geschlecht.Weiblich, frau);
			// This goes through Testhilfe directly, because neuePerson sets only a mother and this
			// son needs a father.
			Person sohn = Testhilfe.NeuePerson(imExporterSet, "Personentest", "Paulus", Geschlecht.Maennlich, mann, null);

			PersonBearbeitenDialog dialog = new PersonBearbeitenDialog(frau);
			dialog.ImExporterSet = imExporterSet;
			dialog.Show();
			ListView heiraten = (ListView)Testhilfe.Privat(dialog, "heiratAuswahlControl");
			ListView kinder = (ListView)Testhilfe.Privat(dialog, "kinderAuswahlControl1");
			Assert.AreEqual(1, heiraten.Items.Count);
			Assert.AreEqual(1, kinder.Items.Count);
			Assert.AreSame(kind, kinder.Items[0].Tag);

			heiraten.Items[0].Selected = true;
			Testhilfe.Klicken(dialog, "buttonHeiratLoeschen_Click");
			kinder.Items[0].Selected = true;
			Testhilfe.Klicken(dialog, "buttonKinderLoeschen_Click");
			dialog.Close();

			Assert.AreEqual(0, heiraten.Items.Count);
			Assert.AreEqual(0, kinder.Items.Count);
			Assert.AreEqual(0, mann.Heiraten.Count);
			// Using the deleted marriage as the search template confirms that no stored match is
			// left.
			Assert.AreEqual(0, heiratImporter.LadeAehnlicheObjekte(heirat).Count);
			// Removing a child unlinks it by setting the parent to UnbekanntePerson; the child
			// itself stays stored.
			Assert.AreEqual(Person.UnbekanntePerson, kind.Mutter);
			Assert.AreEqual(0, frau.Kinder.Count);

			// A father's child is unlinked the same way.
			dialog = new PersonBearbeitenDialog(mann);
			dialog.ImExporterSet = imExporterSet;
			dialog.Show();
			((ListView)Testhilfe.Privat(dialog, "kinderAuswahlControl1")).Items[0].Selected = true;
			Testhilfe.Klicken(dialog, "buttonKinderLoeschen_Click");
			dialog.Close();
			Assert.AreEqual(Person.UnbekanntePerson, sohn.Vater);
		}

		/// <summary>
		/// The father is always passed as null, so Testhilfe stores him as UnbekanntePerson.
		/// </summary>
		private Person neuePerson(string vorname, Geschlecht geschlecht, Person mutter){
			return Testhilfe.NeuePerson(imExporterSet, "Personentest", vorname, geschlecht, null, mutter);
		}
	}
}
