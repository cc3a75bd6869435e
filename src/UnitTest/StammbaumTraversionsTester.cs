using System;
using NUnit;
using NUnit.Framework;
using Genea;
using Genea.ImExport.Datenbank;
using Genea.ImExport;
using Genea.Stammbaumerstellung;

using System.Collections;

namespace Genea.UnitTest{
	[TestFixture]
	public class StammbaumTraversionsTester{
		/// <summary>
		/// Rebuilt in each test run from the root person that is set up.
		/// </summary>
		StammbaumTraversion traversion = null;
		/// <summary>
		/// Keyed by first name plus surname, so the names of all persons in a test must be distinct
		/// in that combination.
		/// </summary>
		Hashtable resultate = new Hashtable();
		[Test]
		[Category("traversion")]
		public void SuchtestSimpel1(){
			//TESTPLAN: Gegeben ist ein simpler Stammbaum mit vier Generationen.
			//Es sollte es gehen, dass er sich korrekt und schnell traversieren lässt.

			//Initialisierung des Stammbaums
			resultate.Clear();
			// IDs run from 39456 to 39462, one for each of the seven persons.
			int idBasis = 39456;

			Person[] personen= {
    			new Person("Heinz", "Huber", idBasis),
    			new Person("Herbert", "Vater", idBasis+1),
    			new Person("Vater", "Vater", idBasis+2),
    			new Person("Ur", "Mutter", idBasis+3),
    			new Person("Maria", "Mutter", idBasis+4),
    			new Person("Ur", "Vater", idBasis+5),
    			new Person("Mutter", "Mutter", idBasis+6)
			};

			//Eltern setzten
			Person person = personen[0];
			// The parent links form three generations: the person, two parents and four
			// grandparents.
			person.Vater = personen[1];
			person.Vater.Vater = personen[2];
			person.Vater.Mutter = personen[3];
			person.Mutter = personen[4];
			person.Mutter.Vater = personen[5];
			person.Mutter.Mutter = personen[6];

			//Traversion
			traversion = new StammbaumTraversion(person);
			//Eventhandler registrieren
			traversion.PersonGefunden += new PersonGefundenEventHandler(PersonenGefundenEventHandler);
			// Found persons are reported through PersonGefunden, which fills resultate.
			traversion.Start();

			Assert.IsTrue(HashtableEnthaeltArray(personen));
		}

		private void PersonenGefundenEventHandler(object sender, PersonGefundenEventArgs e){
			Console.Out.WriteLine("Es wurde eine Person gefunden: " + e.Person.Vorname + " " +e.Person.Nachname);
			// Hashtable.Add throws on a duplicate key, so a person reported twice makes the test
			// fail with an exception.
			resultate.Add(e.Person.Vorname + e.Person.Nachname, e.Person);
		}
		//TESTMETHODS
		/// <summary>
		/// Prüft, ob die Hashtable alle Objekte des Arrays enthält und die selbe Länge wie das Array hat.
		/// </summary>
		private bool HashtableEnthaeltArray(Genea.Person[] array){
			ArrayList fehlendePersonen = new ArrayList();
			foreach(Person person in array){
				if(!resultate.Contains(person.Vorname + person.Nachname))fehlendePersonen.Add(person);
			}
			//Auswertung
			if(resultate.Count == array.Length && fehlendePersonen.Count==0)return true;
			else {
				foreach(Person person in fehlendePersonen){
					Console.Out.WriteLine("*!* Ausgelassene Person: " + person.Vorname + " " + person.Nachname);
				}
				return false;
			}
		}

		public static void Main(){
			StammbaumTraversionsTester set = new StammbaumTraversionsTester();
			set.SuchtestSimpel1();
		}
	}
}
