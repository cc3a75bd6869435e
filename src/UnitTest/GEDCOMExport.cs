using System;
using Genea;
using Genea.Stammbaumerstellung;
using Genea.ImExport.GEDCOM;
using NUnit.Framework;
using System.Collections;

using System.IO;

namespace Genea.UnitTest{

	/// <summary>
	/// Testet den Export und Import von GEDCOM-Dateien.
	/// 
	/// </summary>
	[TestFixture]
	public class GEDCOMExport{
		/// <summary>
		/// Der Exporter zum Testen.
		/// </summary>
		StammbaumGEDCOMExporter exporter = null;
		/// <summary>
		/// Ein fertig geladener Stammbaum.
		/// </summary>
		Person person = null;

		#region Tests
		[OneTimeSetUp]
		[Category("gedcom")]
		public void Testvorbereitung(){
			//Initialisieren des Exporters
			FileInfo testFileInfo = new FileInfo("test.ged");
			// The exporter writes to test.ged in the working directory; TesteExport checks that
			// this file exists.
			exporter = new StammbaumGEDCOMExporter(testFileInfo);

			//Erstellen einer Beispielsfamilie
			long i = 42000; //ID-Anfangswert
			person = new Person("Martina", "Musterfrau", i);
			person.Mutter = new Person("Marianne", "Mustermutter", i+1);
			person.Vater = new Person("Martin", "Mustervater", i+2);
			// A birth date is written day first; a birthplace without a date still gets BIRT.
			person.Geburtsdatum = new Datum(12, 9, 1978);
			person.Vater.Geburtsadresse = new Adresse(Ort.UnbekannterOrt, "Beispielgasse 1");
			// Only the year known gives a GEDCOM period.
			person.Sterbedatum = new Datum(0, 0, 2000);
			// Wrapping an array of three nulls gives a list of size 3, so the indexed assignments
			// below are valid.
			person.Kinder = new ArrayList(new Person[3]);
			person.Kinder[0] = new Person("Max", "Musterkind", i+3);
			person.Kinder[1] = new Person("Maximilian", "Musterbruder",i+4);
			person.Kinder[2] = new Person("Miriam", "Testschwester",i+5);
			// Replaces the list of three children, so only the one child set next stays attached.
			person.Kinder = new ArrayList(new Person[1]);
			person.Kinder[0] = new Person("MUnd", "M's", i+6);
			Console.Out.WriteLine("Fertig geladene Testfamilie wurde erstellt.");
		}
		[Test]
		[Category("gedcom")]
		public void TesteExport(){
			//Test des Exports überhaupt
			exporter.ObjektSpeichern(new Stammbaum(person));
			Assert.IsTrue(
					File.Exists("test.ged"),
		          	"Die GEDCOM-Datei \"test.ged\" wurde nicht erstellt.");
		}
		/// <summary>
		/// Die geschriebene Datei gleicht der Vorlage "Vorlage.ged", bis auf die Zeilen mit der
		/// Exportzeit. Sie wird über eine längere alte Datei geschrieben, von der nichts bleibt.
		/// </summary>
		[Test]
		[Category("gedcom")]
		public void TesteSchreibergebnis(){
			File.WriteAllText("ergebnis.ged", new String('x', 5000));
			new StammbaumGEDCOMExporter(new FileInfo("ergebnis.ged")).ObjektSpeichern(new Stammbaum(person));
			string[] vorlage = File.ReadAllLines("Vorlage.ged");
			string[] ergebnis = File.ReadAllLines("ergebnis.ged");
			Assert.AreEqual(vorlage.Length, ergebnis.Length);
			for(int i = 0; i < vorlage.Length; i++)
				if(!vorlage[i].StartsWith("1 DATE") && !vorlage[i].StartsWith("2 TIME"))
					Assert.AreEqual(vorlage[i], ergebnis[i], "Zeile " + (i + 1));
		}
		#endregion
		public static void Main(){
			GEDCOMExport export = new GEDCOMExport();
			export.Testvorbereitung();
			export.TesteExport();
		}
	}
}
