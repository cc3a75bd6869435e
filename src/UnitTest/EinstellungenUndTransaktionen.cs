using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Genea;
using Genea.ImExport;
using Genea.ImExport.ArrayList;
using Genea.Eingabe;

namespace Genea.UnitTest{
	/// <summary>
	/// Einstellungen, Neuverbindung und die ohne Datenbank erfassten Daten, verbunden wie in
	/// HauptForm.
	/// </summary>
	[TestFixture]
	public class EinstellungenUndTransaktionen: HauptForm{
		/// <summary>
		/// A changed setting is written to config.xml and read back at the next start.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteEinstellungenSpeichern(){
			string datei = Application.StartupPath + @"\config.xml";
			Hashtable einstellungen = (Hashtable)Testhilfe.Privat(this, "einstellungen");
			einstellungen["lokal-speicherort"] = "/tmp";
			try{
				aufrufen("benutzereinstellungenSpeichern");
				einstellungen["lokal-speicherort"] = "anders";
				aufrufen("benutzereinstellungenLaden");
				Assert.AreEqual("/tmp", ((Hashtable)Testhilfe.Privat(this, "einstellungen"))["lokal-speicherort"]);
			}
			finally{
				File.Delete(datei);
			}
		}

		/// <summary>
		/// A reconnect with changed settings reaches the importers and exporters; a wrong password or
		/// port gives no connection.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteNeuVerbinden(){
			Hashtable einstellungen = (Hashtable)Testhilfe.Privat(this, "einstellungen");
			string passwort = (string)einstellungen["db-passwort"];
			einstellungen["db-passwort"] = "falsch";
			neuVerbinden();
			Assert.IsFalse(personImporter.QuelleIstVerfuegbar);
			einstellungen["db-passwort"] = passwort;
			einstellungen["db-port"] = 3307m;
			neuVerbinden();
			Assert.IsFalse(personImporter.QuelleIstVerfuegbar);
			einstellungen["db-port"] = 3306m;
			neuVerbinden();
			Assert.IsTrue(personImporter.QuelleIstVerfuegbar);
			Assert.IsTrue(heiratExporter.QuelleIstVerfuegbar);
		}

		/// <summary>
		/// Persons entered without a database all wait in the offline list; the dialog at exit
		/// lists them and saves the chosen ones.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteTransaktionen(){
			ArrayList liste = new ArrayList();
			ObjektArrayListExporter offline = new ObjektArrayListExporter(liste);
			Person geburt = neuePerson("Gerd");
			Person tod = neuePerson("Tanja");
			offline.ObjektSpeichern(geburt);
			offline.ObjektSpeichern(tod);
			offline.ObjektSpeichern(geburt);
			Assert.AreEqual(2, liste.Count);

			TransaktionenDialog dialog = new TransaktionenDialog((Person[])liste.ToArray(typeof(Person)), new Heirat[]{}, new Ort[]{});
			dialog.Show();
			ListView eintraege = (ListView)dialog.GetType().GetField("listView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
			Assert.AreEqual(2, eintraege.Items.Count);
			Assert.AreEqual("Gerd Transaktionstest", eintraege.Items[0].Text);
			eintraege.Items[1].Selected = true;
			foreach(ISpeicherbar objekt in dialog.GewaehlteObjekte)
				objekt.Speichern();
			dialog.Close();

			Assert.AreEqual(0, geburt.Id);
			Assert.AreNotEqual(0, tod.Id);
			tod.Loeschen();
		}

		/// <summary>
		/// Geburts- / Taufdaten > Eingeben without a database: a mother entered by hand waits in
		/// the offline list before her child, so the child is stored with her id. A whole person
		/// entered without a database waits there too.
		/// </summary>
		[Test]
		[Category("db-abhaengig")]
		public void TesteOfflineElternteil(){
			Hashtable einstellungen = (Hashtable)Testhilfe.Privat(this, "einstellungen");
			string passwort = (string)einstellungen["db-passwort"];
			einstellungen["db-passwort"] = "falsch";
			neuVerbinden();
			Person mutter = neuePerson("Mona");
			Testhilfe.Bedienen<GeburtsdatenBearbeitenDialog>(dialog => {
				dialog.Vorname = "Kai";
				dialog.Nachname = "Transaktionstest";
				dialog.Mutter = mutter;
				Testhilfe.Bedienen<GeburtsdatenBearbeitenDialog>(naechster => naechster.DialogResult = DialogResult.Cancel);
				dialog.DialogResult = DialogResult.OK;
			});
			Testhilfe.Klicken(this, "menuItemPersonendatenGebEingeben_Click");
			Testhilfe.Bedienen<PersonBearbeitenDialog>(dialog => {
				dialog.Vorname = "Paula";
				dialog.DialogResult = DialogResult.OK;
			});
			Testhilfe.Klicken(this, "menuItemPersonendatenPersonEingeben_Click");
			einstellungen["db-passwort"] = passwort;
			neuVerbinden();

			ArrayList liste = (ArrayList)Testhilfe.Privat(this, "personTransaktionen");
			Assert.AreEqual(3, liste.Count);
			Assert.AreSame(mutter, liste[0]);
			Assert.AreEqual("Paula", ((Person)liste[2]).Vorname);
			liste.RemoveAt(2);
			foreach(Person person in liste)
				person.Speichern();
			Person kind = (Person)liste[1];
			liste.Clear();
			Testhilfe.CachesLeeren(imExporterSet);
			Assert.AreEqual("Mona", ((Person)personImporter.LadeObjekt(kind.Id)).Mutter.Vorname);
			kind.Loeschen();
			mutter.Loeschen();
		}

		private Person neuePerson(string vorname){
			Person person = new Person();
			person.ImExporterSet = imExporterSet;
			person.Vorname = vorname;
			person.NachnameBeiGeburt = "Transaktionstest";
			return person;
		}

		private void neuVerbinden(){
			aufrufen("datenbankVerbindungTrennen");
			aufrufen("zurDatenbankVerbinden");
		}

		private void aufrufen(string methode){
			typeof(HauptForm).GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
		}
	}
}
