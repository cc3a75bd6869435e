using System;
using System.Windows.Forms;

namespace Genea.Stammbaumdarstellung
{
	/// <summary>
	/// In StammbaumDarstellungOptionen wird die Art der Darstellung
	/// des Stammbaum-Diagramms festgehalten und modifiziert.
	/// </summary>
	public class StammbaumDarstellungOptionen
	{
		#region Eigenschaften

		/// <summary>
		/// Every flag starts as false, so a new instance shows no person details until a setter
		/// turns one on.
		/// </summary>
		private System.Boolean geburtsdatum;
		private System.Boolean sterbedatum;
		private System.Boolean beruf;
		private System.Boolean wohnort;
		private System.Boolean wohnortAnschrift;
		private System.Boolean geburtsort;
		private System.Boolean geburtsortAnschrift;
		private System.Boolean taufdatum;
		private System.Boolean geschlecht;
		private System.Boolean alter;
		/// <summary>
		/// Name only labels the set in the preset list. It takes no part in Equals and never raises
		/// WertGeaendert.
		/// </summary>
		private System.String name;

		#endregion

		#region Ereignisse

		/// <summary>
		/// Tritt ein, wenn der Wert einer der Optionen
		/// geändert wird.
		/// </summary>
		public event System.EventHandler WertGeaendert;

		#endregion

		/// <summary>
		/// Initialisiert eine neue Instanz der StammbaumDarstellungOptionen-Klasse
		/// </summary>
		public StammbaumDarstellungOptionen()
		{
			//nichts zu tun
		}

		#region Methoden

		/// <summary>
		/// Löst das Ereignis WertGeaendert aus.
		/// </summary>
		private void wertGeaendertAusloesen()
		{
			// Without this check, raising the event while nobody has subscribed would throw a
			// NullReferenceException.
			if(WertGeaendert != null)
				WertGeaendert(this, new EventArgs());
		}

		/// <summary>
		/// Gibt eine Kopie dieser Optionen ohne Ereignisempfänger zurück.
		/// </summary>
		public StammbaumDarstellungOptionen Kopie()
		{
			StammbaumDarstellungOptionen kopie = (StammbaumDarstellungOptionen)MemberwiseClone();
			kopie.WertGeaendert = null;
			return kopie;
		}

		#endregion

		#region Zugriffsmethoden

		/// <summary>
		/// Ruft den Namen für die Darstellung nach diesen Einstellungen ab oder legt
		/// ihn fest.
		/// </summary>
		public System.String Name
		{
			get {return name;}
			set { name = value; }
		}

		/// <summary>
		/// Ruft den Wert ab, der angibt, ob bei Personen das Geburtsdatum dargestellt wird
		/// oder legt ihn fest.
		/// </summary>
		public System.Boolean GeburtsdatumAnzeigen
		{
			get {return geburtsdatum;}
			set {
				// WertGeaendert fires only on a real change; assigning the current value does
				// nothing. The selection control's check box handlers and option handler write
				// into each other, and this check is what ends that exchange.
				if(geburtsdatum != value)
				{
					geburtsdatum = value;
					wertGeaendertAusloesen();
				}
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob bei Personen das Sterbedatum angezeigt wird
		/// oder legt ihn fest.
		/// </summary>
		public System.Boolean SterbedatumAnzeigen
		{
			get {return sterbedatum;}
			set {
				if(sterbedatum != value)
				{
					sterbedatum = value;
					wertGeaendertAusloesen();
				}
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob bei Personen der Beruf angezeigt wird
		/// oder legt ihn fest.
		/// </summary>
		public System.Boolean BerufAnzeigen
		{
			get {return beruf;}
			set {
				if(beruf != value)
				{
					beruf = value;
					wertGeaendertAusloesen();
				}
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob bei Personen der Wohnort angezeigt wird
		/// oder legt ihn fest.
		/// </summary>
		public System.Boolean WohnortAnzeigen
		{
			get {return wohnort;}
			set {
				if(wohnort != value)
				{
					wohnort = value;
					wertGeaendertAusloesen();
				}
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob bei Personen die Wohnort-Anschrift angezeigt wird
		/// oder legt ihn fest.
		/// </summary>
		public System.Boolean WohnortAnschriftAnzeigen
		{
			get {return wohnortAnschrift;}
			set {
				if(wohnortAnschrift != value)
				{
					wohnortAnschrift = value;
					wertGeaendertAusloesen();
				}
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob bei Personen der Geburtsort angezeigt wird
		/// oder legt ihn fest.
		/// </summary>
		public System.Boolean GeburtsortAnzeigen
		{
			get {return geburtsort;}
			set {
				if(geburtsort != value)
				{
					geburtsort = value;
					wertGeaendertAusloesen();
				}
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob bei Personen die Geburtsort-Anschrift angezeigt wird
		/// oder legt ihn fest.
		/// </summary>
		public System.Boolean GeburtsortAnschriftAnzeigen
		{
			get {return geburtsortAnschrift;}
			set {
				if(geburtsortAnschrift != value)
				{
					geburtsortAnschrift = value;
					wertGeaendertAusloesen();
				}
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob bei Personen das Taufdatum angezeigt wird
		/// oder legt ihn fest.
		/// </summary>
		public System.Boolean TaufdatumAnzeigen
		{
			get {return taufdatum;}
			set {
				if(taufdatum != value)
				{
					taufdatum = value;
					wertGeaendertAusloesen();
				}
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob bei Personen das Geschlecht angezeigt wird.
		/// oder legt ihn fest.
		/// </summary>
		public System.Boolean GeschlechtAnzeigen
		{
			get {return geschlecht;}
			set {
				if(geschlecht != value)
				{
					geschlecht = value;
					wertGeaendertAusloesen();
				}
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, ob bei Personen das Alter angezeigt wird
		/// oder legt ihn fest.
		/// </summary>
		public System.Boolean AlterAnzeigen
		{
			get {return alter;}
			set {
				if(alter != value)
				{
					alter = value;
					wertGeaendertAusloesen();
				}
			}
		}

		#endregion

		/// <summary>
		/// Ermittelt, ob ein Objekt mit der aktuellen Instanz der StammbaumDarstellungOptionen-
		/// Klasse identisch ist.
		/// </summary>
		/// <param name="obj">Das Objekt, das mit der aktuellen Instanz der StammbaumDarstellungOptionen-Klasse
		/// verglichen werden soll</param>
		/// <returns>true, wenn das angegebene Objekt dasselbe ist wie die aktuelle 
		/// StammbaumDarstellungOptionen-Klasse, andernfalls ist false.</returns>
		public override bool Equals(object obj)
		{
			StammbaumDarstellungOptionen SDO = obj as StammbaumDarstellungOptionen;

			// Any object that is not a StammbaumDarstellungOptionen, including null, is not equal.
			if(SDO == null)
				return false;

			// Only the ten display flags are compared. Two sets with different names but the same
			// flags count as equal, which is how the selection control finds the preset matching
			// the current flags.
			return 
				(this.AlterAnzeigen == SDO.AlterAnzeigen) &&
				(this.BerufAnzeigen == SDO.BerufAnzeigen) &&
				(this.GeburtsdatumAnzeigen == SDO.GeburtsdatumAnzeigen) &&
				(this.GeburtsortAnschriftAnzeigen == SDO.GeburtsortAnschriftAnzeigen) &&
				(this.GeburtsortAnzeigen == SDO.GeburtsortAnzeigen) &&
				(this.GeschlechtAnzeigen == SDO.GeschlechtAnzeigen) &&
				(this.SterbedatumAnzeigen == SDO.SterbedatumAnzeigen) &&
				(this.TaufdatumAnzeigen == SDO.TaufdatumAnzeigen) &&
				(this.WohnortAnschriftAnzeigen == SDO.WohnortAnschriftAnzeigen) &&
				(this.WohnortAnzeigen == SDO.WohnortAnzeigen);
		}

		/// <summary>
		/// Gibt die Hashfunktion für diesen Typ zurück.
		/// </summary>
		/// <returns>Die aktuelle Hashfunktion.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// Gibt eine Zeichenfolge zurück, die die aktuelle Instanz der 
		/// StammbaumDarstellungOptionen-Klasse (Name) abbildet.
		/// </summary>
		/// <returns>Eine Zeichenfolge, die die aktuelle Instanz der StammbaumDarstellungOptionen-
		/// Klasse (Name) abbildet</returns>
		public override String ToString()
		{
			// The preset combo box shows its items through ToString, so this name is the text of
			// the entry.
			return Name;
		}
	}
}
