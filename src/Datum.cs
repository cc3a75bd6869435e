using System;

namespace Genea{
	/// <summary>
	/// Datum beinhaltet Datumsinformationen und ermöglicht Datumsvergleiche.
	/// </summary>
	public class Datum
	{
		private int tag;
		private int monat;
		private int jahr;
		/// <summary>
		/// Public and writable, so code elsewhere can replace the shared unknown date.
		/// </summary>
		public static Datum unbekanntesDatum;

		static Datum()
		{
			unbekanntesDatum = new Datum(0,0,0);
		}
	
		/// <summary>
		/// Generiert ein neues Datum mit den angegebenen Werten
		/// </summary>
		public Datum(int Tag, int Monat, int Jahr)
		{
			this.Tag = Tag;
			this.Monat = Monat;
			this.Jahr = Jahr;
		}

		/// <summary>
		/// Erstellt ein Datum ohne Tagesangabe (Tag = 0)
		/// </summary>
		public Datum(int Monat, int Jahr)
			: this(0, Monat, Jahr)
		{}

		/// <summary>
		/// Erstellt ein Datum in dem außer einer Jahreszahl kein Datum bekannt ist.
		/// </summary>
		public Datum(int Jahr)
			:this(0,0,Jahr)
		{}

		/// <summary>
		/// Erstellt ein neues Datum aus dem "datum"-Feld der DB. Dieses besteht aus vier Ziffern für das Jahr, gefolgt von zwei für den Monat, gefolgt von zwei für den Tag.
		/// Beispiel: 19960723 → 23. Juli 1996.
		/// </summary>
		public Datum(String DBString)
		{
			// An empty string yields the unknown date 0.0.0; the month stays 0 because the setter
			// ignores 0.
			if(DBString != "")
				try{
					// Expects YYYYMMDD. A string that is too short or not numeric is turned into a
					// FormatException.
					this.Jahr = Int32.Parse(DBString.Substring(0, 4));
				   this.Monat = Int32.Parse(DBString.Substring(4, 2));
				   this.Tag = Int32.Parse(DBString.Substring(6, 2));
				}
				catch(Exception e){throw new FormatException("Der Parameter DBString wird im Format YYYYMMDD erwartet.", e);}
			else {
				this.Jahr = 0;
				this.Monat = 0;
				// Writes the field directly, while the year and month go through their properties.
				this.tag = 0;
			}

		}

		public int Tag {
			get{
				return this.tag;
			}
			set{
				tag = value;
			}
		}

		public int Monat {
			get{
				return this.monat;
			}
			set{
				// Values outside 1 to 12 are ignored, and the month keeps its previous value,
				// which starts at 0.
				if (value> 0 && value <= 12) monat = value;
			}
		}

		public int Jahr {
			get{
				return this.jahr;
			}
			set{
				jahr = value;
			}
		}

		public static Datum Heute {
			get{
				return DateTime.Today;
			}
		}

		public static Datum UnbekanntesDatum {
			get {
				return unbekanntesDatum;
			}
		}
		
		#region Überschreibungen und Operatoren

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// Vergleicht zwei Datumswerte auf gleichheit. Es werden auch unvollständige Datumswerte betrachtet.
		/// Zwei Daten werden auch als gleich klassifiziert, wenn einer unbekannt(gültig) ist und keiner widerspricht.
		/// </summary>
		public override bool Equals(Object D)
		{
			Datum datRef = D as Datum;
			if(datRef == null)return false;

			// A 0 in the year, month or day matches anything, so 0.0.1990 equals 5.3.1990.
			if(this.Jahr == datRef.Jahr || this.Jahr == 0 || datRef.Jahr == 0)if(this.Monat == datRef.Monat || this.Monat == 0 || datRef.Monat == 0)if(this.Tag == datRef.Tag || this.Tag == 0 || datRef.Tag == 0)return true;
			return false;
		}

		/// <summary>
		/// Bei der Konvertierung von System.DateTime nach Genea.Datum wird das Datum übernommen, die Zeit
		/// ignoriert.
		/// </summary>
		public static implicit operator Datum(DateTime D){
			return new Datum(D.Day, D.Month, D.Year);
		}

		/// <summary>
		/// Konvertiert Strings implizit ins Datum. Ein gänzlich unbekanntes Datum ("00000000")
		/// wird zum gemeinsamen UnbekanntesDatum.
		/// </summary>
		public static implicit operator Datum(String D){
			Datum datum = new Datum(D);
			if(datum.Jahr == 0 && datum.Monat == 0 && datum.Tag == 0)return UnbekanntesDatum;
			return datum;
		}

		/// <summary>
		/// Prüft, ob das D1 früher als D2 ist
		/// </summary>
		public static bool operator < (Datum D1, Datum D2){
			// A year of 0 on either side can never make a date earlier, so partly unknown dates
			// are not less than each other.
			if(D1.Jahr != 0 && D2.Jahr != 0 && D1.Jahr < D2.Jahr)return true;
			else {
				if(D1.Jahr == D2.Jahr){
					if(D1.Monat != 0 && D2.Monat != 0 && D1.Monat < D2.Monat)return true;
					else if(D1.Monat == D2.Monat){
						if(D1.Tag != 0 && D2.Tag !=0 && D1.Tag < D2.Tag)return true;
						
					}
				}
				return false;
			}

		}
		/// <summary>
		/// Prüft, ob das D1 größer als D2 ist.
		/// </summary>
		public static bool operator > (Datum D1, Datum D2){
			// D1 is later when D2 is earlier than D1, so equal or incomparable dates are not greater.
			return D2 < D1;
		}
		public override string ToString(){
			// The == operator here compares references, so only the shared unknown date prints
			// "Unbekannt"; other 0.0.0 dates print an empty string.
			if(this == UnbekanntesDatum)return "Unbekannt";
			else {
				String s = "";
				if(Jahr != 0){
					s = Jahr.ToString();
					if(Monat != 0){
						// The month and day appear only when all larger units are known; for
						// example 0.3.1990 prints "1990".
						s = Monat.ToString() + "." + s;
						if(Tag != 0)s = Tag.ToString() + "." + s;
					}
				}
				return s;
			}
		}
		/// <summary>
		/// Generiert einen String, der für INSERT in die Datenbank verwendet werden kann.
		/// </summary>
		public String ToDBString()
		{
			String s;
			// Pads the year to four digits, for example year 5 with month 7 and day 3 becomes
			// "00050703".
			if(Jahr <10) s="000";
			else if(Jahr < 100) s="00";
			else if(Jahr <1000) s="0";
			else s="";
			s += Jahr.ToString() + (Monat<10 ? "0" : "") + Monat + (Tag<10 ? "0" : "") + Tag;
			return s;

		}
		#endregion
	}
}
