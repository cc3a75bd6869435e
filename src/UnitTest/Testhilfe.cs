using System;
using System.Reflection;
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
