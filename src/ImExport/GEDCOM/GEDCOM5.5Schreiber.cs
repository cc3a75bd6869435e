namespace Genea.ImExport.GEDCOM
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Text;

	/// <summary>
	/// Schreibt Genea-Backend-Objekte in eine Textdatei, und zwar im GEDCOM-Format,
	/// genauer gesagt in der Grundversion 5.5.
	/// </summary>
	public class GEDCOM5_5Schreiber
	{
		/// <summary>
		/// Stays open from construction until schlieszeDatei; every write method assumes it is not
		/// null, so calling any of them after closing throws.
		/// </summary>
		private StreamWriter stream = null;
		private GEDCOMOptionen exportOptionen;
		/// <summary>
		/// The ids of the persons written so far; CHIL lines name only these.
		/// </summary>
		private Hashtable geschriebenePersonen = new Hashtable();
		private int familien = 0;
		/// <summary>
		/// The GEDCOM month names, January first.
		/// </summary>
		private static readonly string[] monate = {"JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC"};


		public GEDCOM5_5Schreiber(FileInfo file, GEDCOMOptionen exportOptionen)
		{
			if (file == null)
				throw new NullReferenceException();

			// Create truncates, so a shorter export over an older, longer file keeps nothing of it.
			stream = new StreamWriter(file.Create());
			this.exportOptionen = exportOptionen;
		}

		public GEDCOM5_5Schreiber(FileInfo file) : this(file, new GEDCOMOptionen())
		{
		}


		/// <summary>
		/// Call schlieszeDatei explicitly or buffered lines may be lost: the file stream may be
		/// finalized before the writer, and then the finalizer cannot write them any more.
		/// </summary>
		~GEDCOM5_5Schreiber()
		{
			try
			{
				if (stream != null)
					schlieszeDatei();
			}
			catch (ObjectDisposedException)
			{
			}
		}


		/// <summary>Falls beim aktuellen Exportmodus der lesbare Modus eingestellt ist, dann wird die Zeile mit einem Tab eingerückt.</summary>
		private void schreibeZeile(int LevelNummer, string Tag, string Wert)
		{
			if (LevelNummer < 0)
				throw new ArgumentException();

			// Holds the indentation only; stays empty unless Lesbar is set, so level 2 becomes "2
			// TAG value" or "\t\t2 TAG value".
			StringBuilder tabs = new StringBuilder (3);

			if (exportOptionen.Lesbar)
				for (int i=0; i < LevelNummer; i++)
					tabs.Append ('\t');
            
			// Both a null and an empty Wert leave a trailing space after the tag.
			stream.WriteLine (tabs.ToString() + LevelNummer + " " + Tag + " " + Wert);
		}


		/// <summary>Falls beim aktuellen Exportmodus der lesbare Modus eingestellt ist, dann wird die Zeile mit einem Tab eingerückt.</summary>
		private void schreibeZeile(int LevelNummer, string Tag)
		{
			// Unlike the overload with a value, a negative level is not rejected here.
			StringBuilder tabs = new StringBuilder (3);

			if (exportOptionen.Lesbar)
				for (int i=0; i < LevelNummer; i++)
					tabs.Append ('\t');
            
			stream.WriteLine (tabs.ToString() + LevelNummer + " " + Tag);
		}


		private string idZuXRefId(Person p)
		{
			// The Id between the at signs is the cross-reference used by FAM records, so persons
			// and families must agree on it.
			if (p == null || p == Person.UnbekanntePerson)
				throw new ArgumentException ("Eine unbekannte Person kann nicht in eine GEDCOM-Datei geschrieben werden.");

			return "@" + p.Id.ToString() + "@";
		}


		/// <summary>Schreibt den Genea-Dateiheader in der GEDCOM-Datei.</summary>
		public void schreibeHeader()
		{
			schreibeZeile (0, "HEAD");
			schreibeZeile (1, "SOUR", "Genea_Test_Version");
			schreibeZeile (2, "VERS", "0.1");
			schreibeZeile (2, "NAME", "Genea Client");
			schreibeZeile (2, "CORP", "Muster Entwicklerteam");
			schreibeZeile (2, "DATA", "Tauf-, Heirats- und Sterbebücher");
			schreibeZeile (3, "COPR", "Die Daten bleiben geistiges Eigentum des jeweiligen Erstellers.");
			schreibeZeile (1, "DEST", "ANSTFILE");
			// The export time in GEDCOM form, e.g. "5 MAR 2024" and "14:03:09", read once.
			System.DateTime jetzt = System.DateTime.Now;
			schreibeZeile (1, "DATE", jetzt.Day + " " + monate[jetzt.Month - 1] + " " + jetzt.Year);
			schreibeZeile (2, "TIME", jetzt.ToString ("HH:mm:ss"));
			schreibeZeile (1, "SUBM");
			schreibeZeile (2, "NAME", "Musterkirchspiel Beispielstadt");
			schreibeZeile (1, "GEDC");
			schreibeZeile (2, "VERS", "5.5.1.5");
			schreibeZeile (2, "FORM", "LINEAGE-LINKED");
			schreibeZeile (1, "CHAR", "UTF-8");
			schreibeZeile (1, "LANG", "German");
        }

        /// <summary>
		/// Schreibt das Ende einer GEDCOM-Datei.
		/// </summary>
		public void schreibeTrailer()
		{
			schreibeZeile (0, "TRLR");
		}




		/// <summary>Schreibt ein Person-Genea-Objekt als Record in die GEDCOM-Datei.</summary>
		public void schreibePerson (Person person)
		{
			// A null person passes this check and fails later in idZuXRefId with the same message.
			if (person == Person.UnbekanntePerson)
				throw new ArgumentException ("Eine unbekannte Person kann nicht in die GEDCOM-Datei geschrieben werden.");

			schreibeZeile (0, idZuXRefId (person), "INDI");
			geschriebenePersonen[person.Id] = person;

			/* Die GEDCOM-Norm schreibt Schrägstriche um den Nachnamen vor.
			 * Manche Personen haben wirklich keinen Vornamen (z.B. "Unehilichgebäre unbekannten
			 * Geschlechts"), deswegen ist die Schlichterfunktion so eingerichtet, dass auch nur
			 * der Nachname in die Datei geschrieben werden kann. */
			StringBuilder vollerName = new StringBuilder (120);

			if (person.Vorname != null && person.Vorname != "")
			{
				vollerName.Append (person.Vorname);
			}

			if (person.Nachname != null && person.Nachname != "")
			{
				vollerName.Append ((vollerName.Length > 0 ? " /" : "/") + person.Nachname + "/");
			}

			// Keeps the name at 120 characters; a cut may drop the closing slash of the surname.
			if (vollerName.ToString().Length > 120)
				// Falls der Name länger als 120 Zeichen ist, kann er nicht in die Datei geschrieben werden,
				// deswegen wird er gekürzt.
				schreibeZeile (1, "NAME", vollerName.ToString().Substring (0, 120));
			else
				schreibeZeile (1, "NAME", vollerName.ToString());
            
			// Geschlecht in die Datei schreiben:
			if (person.Geschlecht == Geschlecht.Maennlich)
				schreibeZeile (1, "SEX", "M");

			if (person.Geschlecht == Geschlecht.Weiblich)
				schreibeZeile (1, "SEX", "F");

			if (person.Geschlecht == Geschlecht.Unbekannt)
				schreibeZeile (1, "SEX", "U");

			// Geburtsdatum und -ort in die Datei schreiben:
			// BIRT is written with a known date or a known birthplace, DATE only with a known date.
			bool geburtsdatumBekannt = person.Geburtsdatum != null && person.Geburtsdatum != Datum.UnbekanntesDatum;
			if (geburtsdatumBekannt || (person.Geburtsadresse != null && (person.Geburtsadresse.Ort.Name != "" || person.Geburtsadresse.Anschrift != "")))
			{
				schreibeZeile (1, "BIRT");
				if (geburtsdatumBekannt)
					schreibeDatum (2, person.Geburtsdatum);
	
				if (person.Geburtsadresse != null && (person.Geburtsadresse.Ort.Name != "" || person.Geburtsadresse.Anschrift != ""))
				{
					vollerName = new StringBuilder (40);

					// Joins as "Anschrift, PLZ Ort", e.g. "Beispielgasse 1, 1234 Musterdorf". The
					// comma appears only when both parts are present, and a PLZ of 0 or below is
					// left out.
					if (person.Geburtsadresse.Anschrift != "")
					{
						vollerName.Append (person.Geburtsadresse.Anschrift);

						if (person.Geburtsadresse.Ort.Name != "")
							vollerName.Append (", ");
					}
				
					if (person.Geburtsadresse.Ort.Name != "")
					{
						if (person.Geburtsadresse.Ort.PLZ > 0)
							vollerName.Append (person.Geburtsadresse.Ort.PLZ.ToString() + " ");
				
						vollerName.Append (person.Geburtsadresse.Ort.Name);
					}

					schreibeZeile (2, "PLAC", vollerName.ToString());
				}
			}

			// Sterbedatum in die Datei schreiben:
			if (person.Sterbedatum != null && person.Sterbedatum != Datum.UnbekanntesDatum)
			{
				schreibeZeile (1, "DEAT");
				schreibeDatum (2, person.Sterbedatum);
				// Ages below one year are not written at all.
				if (person.Alter >= 1)
					schreibeZeile (2, "AGE", person.Alter + "y");
			}

			if (person.Beruf != null && person.Beruf != "")
			{
				// Occupation is cut to 90 characters.
				if (person.Beruf.Length > 90)
					schreibeZeile (1, "OCCU", person.Beruf.Substring (0, 90));
				else
					schreibeZeile (1, "OCCU", person.Beruf);
			}
		}
        
		/// <summary>
		/// Turns out-of-range parts into a range. Year 1890, month 0, day 0 gives FROM 1 JAN 1890 TO
		/// 31 DEC 1890.
		/// </summary>
		private void schreibeDatum (int level, Datum datum)
		{
			// Level must be at least 1, because a date is always a substructure.
			if (datum == Datum.UnbekanntesDatum || level <= 0)
				throw new ArgumentException();

			Datum untergrenze = new Datum (datum.Tag, datum.Monat, datum.Jahr);
			Datum obergrenze = new Datum (datum.Tag, datum.Monat, datum.Jahr);

			// Year out of 1..9999 widens to the whole span 1 to 9999.
			if (datum.Jahr < 1 || datum.Jahr > 9999)
			{
				untergrenze.Jahr = 1;
				obergrenze.Jahr = 9999;
			}

			if (datum.Monat < 1 || datum.Monat > 12)
			{

				untergrenze.Monat = 1;
				obergrenze.Monat = 12;
			}

			if (datum.Tag < 1 || datum.Tag > 31)
			{
				untergrenze.Tag = 1;
				obergrenze.Tag = 31;

				// With a valid month, the upper day is that month's length. A leap year 2005 is
				// not, so February with an unknown year ends on the 28th.
				if (datum.Monat >= 1 && datum.Monat <= 12)
				{
					if (datum.Jahr >= 1 && datum.Jahr <= 9999)
						obergrenze.Tag = DateTime.DaysInMonth (datum.Jahr, datum.Monat);
					else
						obergrenze.Tag = DateTime.DaysInMonth (2005, datum.Monat);
				}
			}

			// Exact dates and ranges are written day first with the month's name, e.g. "3 MAY 1890".
			if (untergrenze.Equals (obergrenze))
				schreibeZeile (level, "DATE", datum.Tag + " " + monate[datum.Monat - 1] + " " + datum.Jahr);
			else
				schreibeZeile (level, "DATE", "FROM " + untergrenze.Tag + " " + monate[untergrenze.Monat - 1] + " " + untergrenze.Jahr +
					" TO " + obergrenze.Tag + " " + monate[obergrenze.Monat - 1] + " " + obergrenze.Jahr);
		}


		/// <summary>Schreibt mehrere (Genea-)Personen in die Datei.</summary>
		public void schreibePersonen(IList personen)
		{
			// Every element must be a Person, or the foreach cast throws InvalidCastException.
			foreach (Person p in personen)
			{
				if (p == Person.UnbekanntePerson)
					throw new ArgumentException ("Eine unbekannte Person kann nicht in die GEDCOM-Datei geschrieben werden.");

				schreibePerson (p);
			}
		}


		/// <summary>Schließt die Datei. Wird auch vom Destruktor aufgerufen.</summary>
		public void schlieszeDatei()
		{
			// Safe to call repeatedly; later calls do nothing.
			if (stream != null)
			{
				stream.Close();
				stream = null;
			}
		}


		/// <summary>Schreibt ein Paar und seine Kinder in der Datei.</summary>
		public void schreibeFamilie(Person vater, Person mutter, ArrayList Kinder)
		{
			// The check is only made after all lines are written, so an invalid family still
			// leaves a partial FAM record in the file before the exception.
			bool isValid = false; // Eine FAM-Entrie muss mindestens HUSB, WIFE und/oder CHIL enthalten.
			string xrefId = "";
			Heirat heirat=null;

			// Each family gets an xref of its own: @F1@, @F2@ and so on.
			schreibeZeile (0, "@F" + ++familien + "@", "FAM");

			if (vater != Person.UnbekanntePerson)
			{
				xrefId = idZuXRefId (vater);
				schreibeZeile (1, "HUSB", xrefId);
				isValid = true;
			}

			if (mutter != Person.UnbekanntePerson)
			{
				xrefId = idZuXRefId (mutter);
				schreibeZeile (1, "WIFE", xrefId);
				isValid = true;
			}

			// Each child must be a Person; anything else becomes null and idZuXRefId throws. Only
			// children written to the file are named.
			if (Kinder != null && Kinder.Count > 0)
			{
				for (int x=0; x < Kinder.Count; x++)
				{
					xrefId = idZuXRefId (Kinder[x] as Person);
					if (!geschriebenePersonen.Contains ((Kinder[x] as Person).Id))
						continue;
					schreibeZeile (1, "CHIL", xrefId);
				}

				isValid = true;
			}

			// Heiraten aus der Vaterspalte bekommen praktisch auch alle Kinder mit der Mutter.

			if (vater != null && vater != Person.UnbekanntePerson && mutter != null && mutter != Person.UnbekanntePerson)
			{
				foreach (Heirat h in vater.Heiraten)
				{
					if (h.Braut.Equals (mutter))
					{
						heirat = h;
						break;
					}
				}
			}
			
			if (heirat != null && heirat.Datum != null && heirat.Datum != Datum.UnbekanntesDatum)
			{
				schreibeZeile(1, "MARR");
				schreibeDatum(2, heirat.Datum);
			}

			if (!isValid)
				throw new ArgumentException ("Es kann keine total unbekannte Familie geschrieben werden.");
		}
	}
}
