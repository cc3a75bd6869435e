/*
 * Event data for choosing a person in a person control: the delegate carries a sender plus this
 * object, which holds the names, birth address, sex, birth, baptism and death dates, and father,
 * mother and partner. It only stores values; setting and reading them is up to the code that
 * raises and handles the event.
 */
using System;

namespace Genea.Eingabe
{
	/// <summary>
	/// Handlers get the control that raised the event as sender and read the chosen person's data
	/// from e.
	/// </summary>
	public delegate void PersonControlAuswahlEvent(object sender, PersonControlAuswahlEventArgs e);

	/// <summary>
	/// Diese Klasse enthält alle Informationen, die bei der Auswahl einer Person 
	/// (im Eingabe.PersonControl) erzeugt werden.
	/// </summary>
	public class PersonControlAuswahlEventArgs
		: EventArgs
	{
		// Daten, die bei der Personensuche übernommen werden
		private string nachname = null;
		private string vorname = null;
		private string nachnameBeiGeburt = null;
		private Adresse geburtsAdresse = null;
		private Geschlecht geschlecht = null;
		private Datum geburtsdatum = null;
		private Datum taufdatum = null;
		private Datum sterbedatum = null;
		private Person vater = null;
		private Person mutter = null;
		private Person partner = null;

		/// <summary>
		/// Replaces the null field initialisers with neutral defaults: empty strings for the three
		/// names and the shared "unknown" instances of Adresse, Geschlecht, Datum and Person.
		/// Handlers can therefore read every property without a null check unless a caller later
		/// assigns null, which no setter rejects.
		/// </summary>
		public PersonControlAuswahlEventArgs() : base()
		{
			this.Nachname = "";
			this.Vorname = "";
			this.NachnameBeiGeburt = "";
			this.Geburtsadresse = Adresse.UnbekannteAdresse;
			this.Geschlecht = Geschlecht.Unbekannt;
			this.Geburtsdatum = Datum.UnbekanntesDatum;
			this.Taufdatum = Datum.UnbekanntesDatum;
			this.Sterbedatum = Datum.UnbekanntesDatum;
			this.Vater = Person.UnbekanntePerson;
			this.Mutter = Person.UnbekanntePerson;
			this.Partner = Person.UnbekanntePerson;
		}

		/// <summary>
		/// Properties
		/// </summary>
		public string Nachname
		{
			// Every property here is a plain get/set pass-through to its field, with no validation
			// or change notification.
			get
			{
				return nachname;
			}
			set
			{
				nachname = value;
			}
		}

		public string Vorname
		{
			get
			{
				return vorname;
			}
			set
			{
				vorname = value;
			}
		}

		public string NachnameBeiGeburt
		{
			get
			{
				return nachnameBeiGeburt;
			}
			set
			{
				nachnameBeiGeburt = value;
			}
		}

		public Adresse Geburtsadresse
		{
			get
			{
				return geburtsAdresse;
			}
			set
			{
				geburtsAdresse = value;
			}
		}

		public Geschlecht Geschlecht
		{
			get
			{
				return geschlecht;
			}
			set
			{
				geschlecht = value;
			}
		}

		public Datum Geburtsdatum
		{
			get
			{
				return geburtsdatum;
			}
			set
			{
				geburtsdatum = value;
			}
		}

		public Datum Taufdatum
		{
			get
			{
				return taufdatum;
			}
			set
			{
				taufdatum = value;
			}
		}

		public Datum Sterbedatum
		{
			get
			{
				return sterbedatum;
			}
			set
			{
				sterbedatum = value;
			}
		}

		public Person Vater
		{
			get
			{
				return vater;
			}
			set
			{
				vater = value;
			}
		}

		public Person Mutter
		{
			get
			{
				return mutter;
			}
			set
			{
				mutter = value;
			}
		}

		public Person Partner
		{
			get
			{
				return partner;
			}
			set
			{
				partner = value;
			}
		}
	}
}
