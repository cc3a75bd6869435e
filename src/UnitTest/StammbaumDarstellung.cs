using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Genea;
using Genea.Stammbaumerstellung;
using Genea.Stammbaumdarstellung;

namespace Genea.UnitTest{
	/// <summary>
	/// Der Stammbaum einer gespeicherten Familie, gezeichnet wie in HauptForm.
	/// </summary>
	[TestFixture]
	public class StammbaumDarstellung: HauptForm{
		Person opa, oma, vater, mutter, person, schwester, halbbruder, zweiteFrau;
		Heirat heirat;

		[OneTimeSetUp]
		public void FamilieSpeichern(){
			opa = neuePerson("Opa", Geschlecht.Maennlich, null, null);
			oma = neuePerson("Oma", Geschlecht.Weiblich, null, null);
			vater = neuePerson("Vater", Geschlecht.Maennlich, opa, oma);
			mutter = neuePerson("Mutter", Geschlecht.Weiblich, null, null);
			zweiteFrau = neuePerson("Zweitfrau", Geschlecht.Weiblich, null, null);
			person = neuePerson("Ich", Geschlecht.Maennlich, vater, mutter);
			schwester = neuePerson("Schwester", Geschlecht.Weiblich, vater, mutter);
			halbbruder = neuePerson("Halbbruder", Geschlecht.Maennlich, vater, zweiteFrau);
			heirat = Testhilfe.NeueHeirat(imExporterSet, vater, mutter, new Datum(9, 10, 1879), null, null);
		}

		[OneTimeTearDown]
		public void FamilieLoeschen(){
			heirat.Loeschen();
			foreach(Person p in new Person[]{opa, oma, vater, mutter, zweiteFrau, person, schwester, halbbruder})
				p.Loeschen();
		}

		/// <summary>
		/// One box per person, one row per generation, the oldest on top; the sibling options
		/// decide about the person's sister and half-brother (with his mother).
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteStammbaumZeichnen(){
			StammbaumDarstellungsControl darstellung = (StammbaumDarstellungsControl)Testhilfe.Privat(this, "stammbaumDarstellungsControl");
			darstellung.StammbaumZeichnen(stammbaum(true, false));
			Hashtable kaesten = kaestenNachName(darstellung);
			CollectionAssert.AreEquivalent(new string[]{"Opa", "Oma", "Vater", "Mutter", "Ich", "Schwester"}, kaesten.Keys);
			Assert.AreEqual(kaesten["Opa"], kaesten["Oma"]);
			Assert.Less((int)kaesten["Opa"], (int)kaesten["Vater"]);
			Assert.AreEqual(kaesten["Vater"], kaesten["Mutter"]);
			Assert.Less((int)kaesten["Vater"], (int)kaesten["Ich"]);
			Assert.AreEqual(kaesten["Ich"], kaesten["Schwester"]);

			darstellung.StammbaumZeichnen(stammbaum(false, false));
			CollectionAssert.AreEquivalent(new string[]{"Opa", "Oma", "Vater", "Mutter", "Ich"}, kaestenNachName(darstellung).Keys);

			darstellung.StammbaumZeichnen(stammbaum(true, true));
			CollectionAssert.AreEquivalent(new string[]{"Opa", "Oma", "Vater", "Mutter", "Zweitfrau", "Ich", "Schwester", "Halbbruder"}, kaestenNachName(darstellung).Keys);
		}

		/// <summary>
		/// A check box of the "Darstellung" tab reaches the drawn boxes at once.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteOptionAendern(){
			StammbaumDarstellungsControl darstellung = (StammbaumDarstellungsControl)Testhilfe.Privat(this, "stammbaumDarstellungsControl");
			CheckBox geschlecht = (CheckBox)Testhilfe.Privat(Testhilfe.Privat(this, "stammbaumDarstellungOptionenAuswahlControl"), "checkBoxGeschlecht");
			geschlecht.Checked = false;
			darstellung.StammbaumZeichnen(stammbaum(false, false));
			StringAssert.DoesNotContain("Männlich", text(darstellung, "Ich"));
			geschlecht.Checked = true;
			StringAssert.Contains("Männlich", text(darstellung, "Ich"));
			geschlecht.Checked = false;
		}

		/// <summary>
		/// A preset chosen in the "Darstellung" tab is taken over as a copy, so a check box
		/// changes the current set and not the preset.
		/// </summary>
		[Test]
		public void TesteVoreinstellungBleibt(){
			object auswahl = Testhilfe.Privat(this, "stammbaumDarstellungOptionenAuswahlControl");
			ComboBox voreinstellungen = (ComboBox)Testhilfe.Privat(auswahl, "comboBoxVoreinstellungen");
			CheckBox beruf = (CheckBox)Testhilfe.Privat(auswahl, "checkBoxBeruf");
			voreinstellungen.SelectedIndex = 1;
			beruf.Checked = false;
			Assert.AreEqual("Benutzerdefiniert", voreinstellungen.Text);
			voreinstellungen.SelectedIndex = 1;
			Assert.IsTrue(beruf.Checked);
		}

		/// <summary>
		/// The age counts full years when month and day are known, only years otherwise.
		/// </summary>
		[Test]
		public void TesteAlter(){
			Person p = new Person();
			p.Geburtsdatum = new Datum(8, 8, 1921);
			p.Sterbedatum = new Datum(30, 3, 1999);
			Assert.AreEqual(77, p.Alter);
			p.Sterbedatum = new Datum(8, 8, 1999);
			Assert.AreEqual(78, p.Alter);
			p.Sterbedatum = new Datum(1999);
			Assert.AreEqual(78, p.Alter);
		}

		/// <summary>
		/// Stammbaum > Speichern > Im GEDCOM-Format: one INDI record per person of the shown
		/// tree, one FAM record per family, the parents' one with their children and marriage.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteGEDCOMExport(){
			new Genea.ImExport.GEDCOM.StammbaumGEDCOMExporter(new System.IO.FileInfo("familie.ged")).ObjektSpeichern(stammbaum(true, false));
			string datei = System.IO.File.ReadAllText("familie.ged");
			Assert.AreEqual(6, anzahl(datei, " INDI"));
			Assert.AreEqual(2, anzahl(datei, "@ FAM"));
			StringAssert.IsMatch("0 @F[12]@ FAM\n1 HUSB @" + vater.Id + "@\n1 WIFE @" + mutter.Id + "@\n", datei.Replace("\r", ""));
			StringAssert.Contains("1 CHIL @" + schwester.Id + "@", datei);
			StringAssert.Contains("1 MARR\n2 DATE 9 OCT 1879\n", datei.Replace("\r", ""));
			StringAssert.EndsWith("0 TRLR", datei.Trim());

			// Without siblings the sister has no record, so no family names her.
			new Genea.ImExport.GEDCOM.StammbaumGEDCOMExporter(new System.IO.FileInfo("familie.ged")).ObjektSpeichern(stammbaum(false, false));
			StringAssert.DoesNotContain("@" + schwester.Id + "@", System.IO.File.ReadAllText("familie.ged"));
		}

		private static int anzahl(string text, string teil){
			return text.Split(new string[]{teil}, StringSplitOptions.None).Length - 1;
		}

		private Stammbaum stammbaum(bool geschwister, bool halbgeschwister){
			Stammbaum baum = new Stammbaum(person, new StammbaumElementOptionen(geschwister, halbgeschwister));
			baum.ImporterSet = imExporterSet.ImporterSet;
			baum.Erstellen();
			return baum;
		}

		/// <summary>
		/// The drawn boxes by first name, each with its row position.
		/// </summary>
		private static Hashtable kaestenNachName(Control darstellung){
			Hashtable kaesten = new Hashtable();
			foreach(PersonDarstellungsControl kasten in darstellung.Controls)
				kaesten.Add(kasten.Person.Vorname, kasten.Top);
			return kaesten;
		}

		private static string text(Control darstellung, string vorname){
			foreach(PersonDarstellungsControl kasten in darstellung.Controls)
				if(kasten.Person.Vorname == vorname)
					return ((Label)Testhilfe.Privat(kasten, "labelAlter")).Text;
			return null;
		}

		private Person neuePerson(string vorname, Geschlecht geschlecht, Person vater, Person mutter){
			return Testhilfe.NeuePerson(imExporterSet, "Baumtest", vorname, geschlecht, vater, mutter);
		}
	}
}
