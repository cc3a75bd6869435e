using System;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Genea;
using Genea.ImExport;
using Genea.ImExport.Datenbank;

namespace Genea.UnitTest{
	/// <summary>
	/// Gemeinsame Hilfen der Testklassen.
	/// </summary>
	static class Testhilfe{
		/// <summary>
		/// Saves a person through the program's wiring; unknown parents may be given as null.
		/// </summary>
		public static Person NeuePerson(ImExporterSet set, string nachname, string vorname, Geschlecht geschlecht, Person vater, Person mutter){
			Person person = new Person();
			person.ImExporterSet = set;
			person.Vorname = vorname;
			person.NachnameBeiGeburt = nachname;
			person.Geschlecht = geschlecht;
			person.Vater = vater ?? Person.UnbekanntePerson;
			person.Mutter = mutter ?? Person.UnbekanntePerson;
			person.Speichern();
			return person;
		}

		/// <summary>
		/// Saves a marriage through the program's wiring; a surname left null stays unset.
		/// </summary>
		public static Heirat NeueHeirat(ImExporterSet set, Person braeutigam, Person braut, Datum datum, string nachnameBraut, string nachnameBraeutigam){
			Heirat heirat = new Heirat();
			heirat.ImExporterSet = set;
			heirat.Braeutigam = braeutigam;
			heirat.Braut = braut;
			heirat.Datum = datum;
			heirat.NachnameNachHeiratBraut = nachnameBraut;
			heirat.NachnameNachHeiratBraeutigam = nachnameBraeutigam;
			heirat.Speichern();
			return heirat;
		}

		/// <summary>
		/// Deletes every stored person with this birth name, also those a failed run left behind.
		/// </summary>
		public static void PersonenLoeschen(ImExporterSet set, string nachname){
			Person vorlage = new Person();
			vorlage.ImExporterSet = set;
			vorlage.NachnameBeiGeburt = nachname;
			foreach(Person p in set.PersonImporter.LadeAehnlicheObjekte(vorlage))
				p.Loeschen();
		}

		/// <summary>
		/// Empties the shared object tables of the database importers, as a restart would.
		/// </summary>
		public static void CachesLeeren(ImExporterSet set){
			foreach(ObjektImporter importer in new ObjektImporter[]{set.PersonImporter, set.HeiratImporter, set.OrtImporter})
				((ObjektDatenbankImporter)importer).GeladeneObjekte.Clear();
		}

		/// <summary>
		/// Fills in the next modal dialog of type T once it is shown and not closing yet; the
		/// action closes it by setting its DialogResult.
		/// </summary>
		public static void Bedienen<T>(Action<T> handlung) where T : Form{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate{
				foreach(Form form in Application.OpenForms)
					if(form is T && form.Visible && form.DialogResult == DialogResult.None){
						timer.Stop();
						handlung((T)form);
						return;
					}
			};
			timer.Start();
		}

		/// <summary>
		/// Calls a click handler of a form, declared in its class or a base class, as its button
		/// or menu item does.
		/// </summary>
		public static void Klicken(Form form, string methode){
			MethodInfo info = null;
			for(Type typ = form.GetType(); info == null; typ = typ.BaseType)
				info = typ.GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance);
			info.Invoke(form, new object[]{form, EventArgs.Empty});
		}

		/// <summary>
		/// Reads a private field, declared in the object's class or one of its base classes.
		/// </summary>
		public static object Privat(object objekt, string feld){
			FieldInfo info = null;
			for(Type typ = objekt.GetType(); info == null; typ = typ.BaseType)
				info = typ.GetField(feld, BindingFlags.NonPublic | BindingFlags.Instance);
			return info.GetValue(objekt);
		}
	}
}
