using System;
using System.Collections;

namespace Genea.Stammbaumerstellung
{
	/// <summary>
	/// Das Familie-Objekt repräsentiert die Eltern-Kind-Beziehung.
	/// </summary>
	public class Familie
	{
		#region Eigenschaften

		private Person vater;
		private Person mutter;
		private ArrayList kinder;
		private Heirat heirat;

		#endregion

		/// <summary>
		/// Initialisiert eine neue Instanz der Familie-Klasse
		/// </summary>
		/// <param name="P">Vater oder Mutter der Familie, je nachdem, welches Geschlecht die Person hat</param>
		public Familie(Person P)
		{
			// The person's sex decides which parent slot they fill; any other value throws
			// ArgumentException. The other parent is set to Person.UnbekanntePerson.
			if(P.Geschlecht == Geschlecht.Maennlich)
			{
				Vater = P;
				Mutter = Person.UnbekanntePerson;
				Kinder = new ArrayList();
			}
			else if(P.Geschlecht == Geschlecht.Weiblich)
			{
				Mutter = P;
				Vater = Person.UnbekanntePerson;
				Kinder = new ArrayList();
			}
			else
				throw new ArgumentException("Geschlecht der Person muss gesetzt sein, da sonst nicht entschieden werden kann, ob die Person Mutter oder Vater ist.", "P");
		}

		/// <summary>
		/// Initialisiert eine neue Instanz der Familie-Klasse
		/// </summary>
		/// <param name="Vater">Der Vater der Familie</param>
		/// <param name="Mutter">Die Mutter der Familie</param>
		public Familie(Person Vater, Person Mutter) : this(Vater, Mutter, new ArrayList())
		{
		}
		/// <summary>
		/// Initialisiert eine neue Instanz der Familie-Klasse
		/// </summary>
		/// <param name="Vater">Der Vater der Familie</param>
		/// <param name="Mutter">Die Mutter der Familie</param>
		/// <param name="Kinder">Die Kinder der Familie als ArrayList</param>
		public Familie(Person Vater, Person Mutter, ArrayList Kinder)
		{
			// The Vater and Mutter setters check sex and can throw before Kinder is assigned. The
			// Kinder list is kept by reference, so the caller's list and the family's list are the
			// same object.
			this.Vater = Vater;
			this.Mutter = Mutter;
			this.Kinder = Kinder;
		}

		#region Zugriffsmethoden

		/// <summary>
		/// Ruft den Vater der Familie ab oder legt ihn fest.
		/// </summary>
		public Person Vater
		{
			get {return vater;}
			set {
				// Only Geschlecht.Maennlich is accepted and any other value throws. A null person
				// throws NullReferenceException on the Geschlecht access.
				if(value.Geschlecht.Equals(Geschlecht.Maennlich))
					vater = value;
				else
					throw new ArgumentException("Das Geschlecht des Vaters muss Geschlecht.Maennlich oder Geschlecht.Unbekannt sein");
			}
		}
		/// <summary>
		/// Ruft die Heirat der in der Familie zusammengeschlossenen Personen ab oder legt sie fest
		/// </summary>
		public Heirat Heirat
		{
			get {return heirat;}
			set {
				// The marriage must match the current parents by Equals, so Vater and Mutter have
				// to be set before Heirat. A null value throws on the Braut access.
				if(value.Braut.Equals(this.Mutter) && value.Braeutigam.Equals(this.Vater))
					heirat = value;
				else
					throw new ArgumentException("Die Personen der Heirat stimmen nicht mit denen der Familie überein");
			}
		}
		/// <summary>
		/// Ruft die Mutter der Familie ab oder legt sie fest
		/// </summary>
		public Person Mutter
		{
			get {return mutter;}
			set {
				// Only Geschlecht.Weiblich is accepted and any other value throws.
				if(value.Geschlecht.Equals(Geschlecht.Weiblich))
					mutter = value;
				else
					throw new ArgumentException("Das Geschlect der Mutter muss Geschlecht.Weiblich oder Geschlecht.Unbekann sein");
			}
		}
		/// <summary>
		/// Ruft die Kinder der Familie als ArrayList ab oder legt sie fest
		/// </summary>
		public ArrayList Kinder
		{
			get {return kinder;}
			// There is no check here: null is accepted, and the list is shared with the caller.
			set {kinder = value;}
		}
		#endregion
	}

	#region Familie-Anlege-Ereignis

	/// <summary>
	/// Gibt die Familie bei einem FamilieGefunden-Ereignis zurück.
	/// </summary>
	public class FamilieGefundenEventArgs : System.EventArgs
	{
		#region Eigenschaften

		private Familie familie;

		#endregion

		/// <summary>
		/// Initialisiert eine neue Instanz der FamilieGefundenEventArgs-Klasse
		/// </summary>
		/// <param name="Familie">Die zugehörige Familie</param>
		public FamilieGefundenEventArgs(Familie Familie)
		{
			this.familie = Familie;
		}
		#region Zugriffsmethoden

		/// <summary>
		/// Ruft die zugehörige Familie ab oder legt sie fest
		/// </summary>
		public Familie Familie
		{
			get {return familie;}
			set {familie = value;}
		}
		#endregion
	}
	#endregion

	#region Person-Anlege-Ereignis

	/// <summary>
	/// Ereignisargumente für das PersonAngelegt-Event
	/// </summary>
	public class PersonGefundenEventArgs : System.EventArgs
	{
		#region Eigenschaften

		private Person person;
		/// <summary>
		/// The relation always refers to bezugsperson, the person from whom the family was built.
		/// </summary>
		private PersonenBeziehungen beziehung;
		private Person bezugsperson;

		#endregion

		/// <summary>
		/// Initialisiert eine neue Instanz der PersonGefundenEventArgs-Klasse
		/// </summary>
		/// <param name="P">Die zugehörige Person</param>
		/// <param name="Beziehung">Die Beziehung der Person zur Bezugsperson</param>
		/// <param name="Bezugsperson">Die Person, von der aus die Familie rekursiv erzeugt wurde</param>
		public PersonGefundenEventArgs(Person P, PersonenBeziehungen Beziehung, Person Bezugsperson)
		{
			this.person = P;
			this.beziehung = Beziehung;
			this.bezugsperson = Bezugsperson;
		}

		#region Zugriffsmethoden

		/// <summary>
		/// Ruft die zugehörige Person ab oder legt sie fest
		/// </summary>
		public Person Person
		{
			get {return person;}
			set {person = value;}
		}

		/// <summary>
		/// Ruft die Beziehung der Person zur Bezugsperson ab oder legt sie fest
		/// </summary>
		public PersonenBeziehungen Beziehung
		{
			get {return beziehung;}
			set {beziehung = value;}
		}
		/// <summary>
		/// Ruft die Bezugsperson ab oder legt sie fest, von der aus die Familie rekusriv erzeugt wurde
		/// </summary>
		public Person Bezugsperson
		{
			get {return bezugsperson;}
			set {bezugsperson = value;}
		}

		#endregion
	}

	#endregion

}
