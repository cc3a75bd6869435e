/*
 * Finds and loads people from the shared objekte table and the personen table.
 * LadeAehnlicheObjekte collects the cached matches for a template person, then builds one SELECT
 * with a term for each template field. Each set field gets a parameter and each unset field gets
 * the always-true 1, and every returned id not already found is loaded through LadeObjekt.
 * LadeObjekt answers from the cache when it can; otherwise it reads the row, caches it as a
 * template, builds the person from it and caches that person in its place. Marriages bring in the
 * heiraten table, and a surname is matched against the person's latest married name.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using Genea.ImExport.Hashtable;

namespace Genea.ImExport.Datenbank
{
	using ArrayList = System.Collections.ArrayList;
    public class PersonDatenbankImporter : ObjektDatenbankImporter
    {
        public PersonDatenbankImporter ( OdbcConnection Verbindung, System.Collections.Hashtable Personen ) : base ( Verbindung, Personen ) { }

        #region ObjektImporter-Mitglieder

        /// <summary>
        /// Throws if the argument is not a Person, if the template has children, or if it has
        /// marriages but no known sex.
        /// </summary>
        public override ArrayList LadeAehnlicheObjekte ( ISpeicherbar P )
        {
            Person Vorlage = P as Person;
            if ( Vorlage == null )
                throw new ArgumentException ( "1. Parameter muss vom Typ Genea.Person sein" );

            // Keyed by person id, so a person found both in the cache and in the database appears
            // once.
            System.Collections.Hashtable HashtableErgebnis = new System.Collections.Hashtable ();

            ObjektHashtableImporter HashtableImporter = new ObjektHashtableImporter ( objekte );
            foreach ( Person p in HashtableImporter.LadeAehnlicheObjekte ( Vorlage ) )
                HashtableErgebnis.Add ( p.Id, p );
            
            #region SQL-Befehl

            // Holds values in the order of the ? markers; binding is positional, so each Add must
            // directly follow the text that carries its marker.
            ArrayList Parameter = new ArrayList ();
            // heiraten is joined only when the template has marriages, and its join condition is
            // added further down. Each term ends in AND except the last one, wohnanschrift, so the
            // clause stays well formed whatever is set.
            String SQLBefehl = "SELECT person.id FROM personen person" +
                               ( Vorlage.Heiraten.Count > 0 ? ", heiraten " : "" ) +
                               " WHERE ";
            if ( Vorlage.Beruf != "" )
            {
                SQLBefehl += " person.beruf = ? AND ";
                Parameter.Add ( Vorlage.Beruf );
            }
            else
                SQLBefehl += " 1 AND ";

            // A date counts as set when its database string differs from that of the unknown date;
            // it is then matched by pattern, so a partly known date still matches.
            if ( Vorlage.Geburtsdatum.ToDBString () != Datum.UnbekanntesDatum.ToDBString () )
            {
                SQLBefehl += " person.geburtsdatum LIKE ? AND ";
                Parameter.Add ( DBMuster ( Vorlage.Geburtsdatum ) );
            }
            else
                SQLBefehl += " 1 AND ";

            if ( Vorlage.Geburtsadresse.Ort.PLZ != 0 )
            {
                SQLBefehl += " person.geburtsort_id = ? AND ";
                Parameter.Add ( Vorlage.Geburtsadresse.Ort.PLZ );
            }
            else
                SQLBefehl += " 1 AND ";

            if ( Vorlage.Geburtsadresse.Anschrift != "" )
            {
                SQLBefehl += " person.geburtsanschrift = ? AND ";
                Parameter.Add ( Vorlage.Geburtsadresse.Anschrift );
            }
            else
                SQLBefehl += " 1 AND ";

            if ( Vorlage.Geschlecht != Geschlecht.Unbekannt )
            {
                SQLBefehl += " person.geschlecht = ? AND ";
                Parameter.Add ( Vorlage.Geschlecht.ToDBString () );
            }
            else
                SQLBefehl += " 1 AND ";

            // The join keeps person rows whose id is the groom (for a male template) or the bride
            // (for a female one) in a heiraten row, giving one result row per such marriage.
            if ( Vorlage.Heiraten.Count > 0 )
            {
                if ( Vorlage.Geschlecht == Geschlecht.Maennlich )
                {
                    SQLBefehl += " heiraten.braeutigam_id = person.id ";
                    foreach ( Heirat h in Vorlage.Heiraten )
                    {
                        // Each spouse is looked for in a marriage of its own, so a person married
                        // to every spouse of the template is found.
                        SQLBefehl += " AND EXISTS ( SELECT 1 FROM heiraten h WHERE h.braeutigam_id = person.id AND h.braut_id = ? )";
                        // The spouse id from the template marriage is the value for this
                        // subquery's marker.
                        Parameter.Add ( h.Braut.Id );
                    }
                }
                else if ( Vorlage.Geschlecht == Geschlecht.Weiblich )
                {
                    SQLBefehl += " heiraten.braut_id = person.id ";
                    foreach ( Heirat h in Vorlage.Heiraten )
                    {
                        SQLBefehl += " AND EXISTS ( SELECT 1 FROM heiraten h WHERE h.braut_id = person.id AND h.braeutigam_id = ? )";
                        Parameter.Add ( h.Braeutigam.Id );
                    }
                }
                else
                    throw new ArgumentException ( "Heiraten können nur bei Personen berücksichtigt werden, bei denen das Geschlecht gesetzt ist" );
                // Links the marriage conditions to the terms that follow.
                SQLBefehl += " AND ";
            }
            else
                SQLBefehl += " 1 AND ";

            if ( Vorlage.Kinder.Count > 0 )
                throw new NotImplementedException ( "Kinder können noch nicht abgefragt werden" );
            // While children cannot be searched, their slot is the term 1.
            SQLBefehl += " 1 AND ";

            if ( Vorlage.Mutter != Person.UnbekanntePerson )
            {
                SQLBefehl += " person.mutter_id = ? AND ";
                Parameter.Add ( Vorlage.Mutter.Id );
            }
            else
                SQLBefehl += " 1 AND ";

            // Nachname is the current surname, as Person.Nachname gives it: that of the latest
            // marriage on the person's side, else the birth surname in the nachname column.
            if ( Vorlage.Nachname == "" )
                SQLBefehl += " 1 AND ";
            else
            {
                // The latest marriage is picked by datum descending, then by the lowest h.id. A
                // person whose sex is neither value matches no marriage and so falls back to
                // person.nachname. The four parameters follow the markers: male for IF, then male
                // and female for the two sides, then the searched name.
                SQLBefehl += " COALESCE ( ( SELECT IF ( person.geschlecht = ?, h.nachname_nach_heirat_braeutigam, h.nachname_nach_heirat_braut )" +
                             " FROM heiraten h WHERE ( person.geschlecht = ? AND h.braeutigam_id = person.id ) OR ( person.geschlecht = ? AND h.braut_id = person.id )" +
                             " ORDER BY h.datum DESC, h.id LIMIT 1 ), person.nachname ) = ? AND ";
                Parameter.Add ( Geschlecht.Maennlich.ToDBString () );
                Parameter.Add ( Geschlecht.Maennlich.ToDBString () );
                Parameter.Add ( Geschlecht.Weiblich.ToDBString () );
                Parameter.Add ( Vorlage.Nachname );
            }

            if ( Vorlage.NachnameBeiGeburt != "" )
            {
                SQLBefehl += " person.nachname = ? AND ";
                Parameter.Add ( Vorlage.NachnameBeiGeburt );
            }
            else
                SQLBefehl += " 1 AND ";
            
            if ( Vorlage.Sterbedatum.ToDBString () != Datum.UnbekanntesDatum.ToDBString () )
            {
                SQLBefehl += " person.sterbedatum LIKE ? AND ";
                Parameter.Add ( DBMuster ( Vorlage.Sterbedatum ) );
            }
            else
                SQLBefehl += " 1 AND ";

            if ( Vorlage.Taufdatum.ToDBString () != Datum.UnbekanntesDatum.ToDBString () )
            {
                SQLBefehl += " person.taufdatum LIKE ? AND ";
                Parameter.Add ( DBMuster ( Vorlage.Taufdatum ) );
            }
            else
                SQLBefehl += " 1 AND ";
            
            if ( Vorlage.Vater != Person.UnbekanntePerson )
            {
                SQLBefehl += " person.vater_id = ? AND ";
                Parameter.Add ( Vorlage.Vater.Id );
            }
            else
                SQLBefehl += " 1 AND ";

            if ( Vorlage.Vorname != "" )
            {
                SQLBefehl += " person.vorname = ? AND ";
                Parameter.Add ( Vorlage.Vorname );
            }
            else
                SQLBefehl += " 1 AND ";

            if ( Vorlage.Wohnadresse.Ort.PLZ != 0 )
            {
                SQLBefehl += " person.wohnort_id = ? AND ";
                Parameter.Add ( Vorlage.Wohnadresse.Ort.PLZ );
            }
            else
                SQLBefehl += " 1 AND ";

            // The final term has no trailing AND, which closes the chain.
            if ( Vorlage.Wohnadresse.Anschrift != "" )
            {
                SQLBefehl += " person.wohnanschrift = ?";
                Parameter.Add ( Vorlage.Wohnadresse.Anschrift );
            }
            else
                SQLBefehl += " 1 ";
            #endregion

            // Writes the query text, without its values, to standard output.
            Console.Out.WriteLine ( SQLBefehl );
            OdbcCommand Kommando = new OdbcCommand ( SQLBefehl, DatenbankVerbindung );
            foreach ( Object Wert in Parameter )
                ParameterAnhaengen ( Kommando, Wert );
            OdbcDataReader Reader = Kommando.ExecuteReader ();

            // The join can repeat an id once per matching marriage. Ids are read in full and the
            // reader is closed before LadeObjekt runs its own queries on the connection.
            ArrayList existierendeIDs = new ArrayList ();
            while ( Reader.Read () )
                existierendeIDs.Add ( Reader.GetInt64 ( 0 ) );

            Reader.Close ();
            foreach ( long id in existierendeIDs )
            {
                // People already added from the cache are skipped to avoid a duplicate key;
                // LadeObjekt hands out the cached object or loads and caches it.
                if ( !HashtableErgebnis.Contains ( id ) )
                    HashtableErgebnis.Add ( id, LadeObjekt ( id ) );
            }
            ArrayList Ergebnis = new ArrayList ( HashtableErgebnis.Values );

            return Ergebnis;
        }

        /// <summary>
        /// LIKE pattern for a date column: a 0 part of the date matches any value.
        /// </summary>
        private static String DBMuster ( Datum D )
        {
            // For Jahr 1850, Monat 0 and Tag 0, with "1850" as the first four characters of the
            // database string, this returns "1850____", where each _ matches any single character.
            // With no % in the pattern, only stored values of exactly eight characters match.
            String s = D.ToDBString ();
            return ( D.Jahr == 0 ? "____" : s.Substring ( 0, 4 ) ) + ( D.Monat == 0 ? "__" : s.Substring ( 4, 2 ) ) + ( D.Tag == 0 ? "__" : s.Substring ( 6, 2 ) );
        }

        #endregion

        /// <summary>
        /// Id 0 and an id with no row both give Person.UnbekanntePerson, and neither is cached.
        /// </summary>
        public override ISpeicherbar LadeObjekt ( Int64 Id )
        {
            if ( Id == 0 )
                return Person.UnbekanntePerson;

            Hashtable.ObjektHashtableImporter hashtableImporter = new Hashtable.ObjektHashtableImporter ( objekte );
            ISpeicherbar ersterVersuch = hashtableImporter.LadeObjekt ( Id );
            if ( ersterVersuch != null )
                return ersterVersuch;

            String SQLBefehl = "SELECT vater_id, mutter_id, vorname, nachname, geschlecht, geburtsdatum, taufdatum, " +
                               "geburtsort_id, geburtsanschrift, sterbedatum, wohnort_id, wohnanschrift, beruf " +
                               "FROM personen WHERE id = ?;";

            OdbcCommand Kommando = new OdbcCommand ( SQLBefehl, DatenbankVerbindung );
            ParameterAnhaengen ( Kommando, Id );
            OdbcDataReader Reader = Kommando.ExecuteReader ();

            if ( Reader.Read () )
            {
                // Column indexes follow the SELECT list, where taufdatum is sixth, ahead of
                // geburtsort_id; the two place ids are read as 32-bit values.
                Person ergebnis = new Person ( Reader.GetInt64 ( 0 ), Reader.GetInt64 ( 1 ) );
                ergebnis.Vorname = Reader.GetString ( 2 );
                ergebnis.NachnameBeiGeburt = Reader.GetString ( 3 );
                ergebnis.Geschlecht = Reader.GetString ( 4 );
                ergebnis.Geburtsdatum = Reader.GetString ( 5 );
                ergebnis.Taufdatum = Reader.GetString ( 6 );
                // Only the plz is set on this place; its name is not read here.
                Ort geburtsort = new Ort ();
                geburtsort.PLZ = Reader.GetInt32 ( 7 );
                ergebnis.Geburtsadresse = new Adresse ( geburtsort, Reader.GetString ( 8 ) );
                ergebnis.Sterbedatum = Reader.GetString ( 9 );
                Ort wohnort = new Ort ();
                wohnort.PLZ = Reader.GetInt32 ( 10 );
                ergebnis.Wohnadresse = new Adresse ( wohnort, Reader.GetString ( 11 ) );
                ergebnis.Beruf = Reader.GetString ( 12 );
                // The reader is closed before caching and building, because the build loads
                // further data over the connection.
                Reader.Close ();

                ergebnis.ImExporterSet = ImExporterSet;
                // The row is cached as a template while the person is built from it (which loads
                // the place names and the parents); the built person then replaces it, so each id
                // stays one object.
                objekte[ Id ] = ergebnis;
                Person person = new Person ( Id, ImExporterSet );
                objekte[ Id ] = person;
                return person;
            }
            else
            {
                // With no row, the reader is closed and nothing is added to objekte.
                Reader.Close ();
                return Person.UnbekanntePerson;
            }
        }

        /// <summary>
        /// Adds one unnamed parameter bound by position; null is sent as an empty string.
        /// </summary>
        private static void ParameterAnhaengen ( OdbcCommand Kommando, Object Wert )
        {
            Kommando.Parameters.Add ( new OdbcParameter ( "", Wert != null ? Wert : "" ) );
        }
    }
}
