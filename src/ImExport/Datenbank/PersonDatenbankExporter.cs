/*
 * Writes a person to the personen table and keeps the shared objekte table in step.
 * ObjektSpeichern inserts a person whose id is 0, reads the generated id back on the same
 * connection and caches the person under that id. Any other id updates the existing row and
 * replaces or adds its cache entry. Both statements bind the same thirteen data columns in the
 * same order. ObjektLoeschen deletes the row and then removes the cache entry.
 */
using System;
using System.Collections;
using System.Data.Odbc;

namespace Genea.ImExport.Datenbank
{
    public class PersonDatenbankExporter : ObjektDatenbankExporter
    {
        public PersonDatenbankExporter ( OdbcConnection Verbindung, System.Collections.Hashtable Objekte ) : base ( Verbindung, Objekte ) { }

        /// <summary>
        /// Returns the person's database id: the newly generated one after an insert, otherwise
        /// person.Id unchanged; throws if the argument is not a Person.
        /// </summary>
        public override Int64 ObjektSpeichern ( ISpeicherbar O )
        {
            Person person = O as Person;
            if ( person == null )
                throw new ArgumentException ( "1. Parameter muss vom Typ Genea.Person sein" );

            // Id 0 marks a person who has not been stored yet.
            if ( person.Id == 0 )
            {
                string sqlBefehl = "INSERT INTO personen (vater_id, mutter_id, vorname, nachname," +
                                                          "geschlecht,geburtsdatum,geburtsort_id, geburtsanschrift, taufdatum, " +
                                                          "sterbedatum, wohnort_id, wohnanschrift, beruf)" +
                                        "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?); ";
                OdbcCommand Befehle = new OdbcCommand ( sqlBefehl, DatenbankVerbindung );
                // An unknown parent is stored as id 0.
                ParameterAnhaengen ( Befehle, person.Vater == Person.UnbekanntePerson ? 0 : person.Vater.Id );
                ParameterAnhaengen ( Befehle, person.Mutter == Person.UnbekanntePerson ? 0 : person.Mutter.Id );
                ParameterAnhaengen ( Befehle, person.Vorname );
                ParameterAnhaengen ( Befehle, person.NachnameBeiGeburt );
                // Sex and dates are stored as their database strings, and places are stored by
                // plz.
                ParameterAnhaengen ( Befehle, person.Geschlecht.ToDBString () );
                ParameterAnhaengen ( Befehle, person.Geburtsdatum.ToDBString () );
                ParameterAnhaengen ( Befehle, person.Geburtsadresse.Ort.PLZ );
                ParameterAnhaengen ( Befehle, person.Geburtsadresse.Anschrift );
                ParameterAnhaengen ( Befehle, person.Taufdatum.ToDBString () );
                ParameterAnhaengen ( Befehle, person.Sterbedatum.ToDBString () );
                ParameterAnhaengen ( Befehle, person.Wohnadresse.Ort.PLZ );
                ParameterAnhaengen ( Befehle, person.Wohnadresse.Anschrift );
                ParameterAnhaengen ( Befehle, person.Beruf );
                Befehle.ExecuteNonQuery ();

                // The follow-up query has no ? markers, so the thirteen insert values are removed
                // before the command is reused.
                Befehle.Parameters.Clear ();
                // LAST_INSERT_ID() yields the id generated by the last insert on this connection,
                // so it must run on the same connection right after the insert; LIMIT 1 cuts the
                // result to a single row.
                Befehle.CommandText = "SELECT LAST_INSERT_ID() FROM personen LIMIT 1;";
                OdbcDataReader result = Befehle.ExecuteReader ();
                result.Read ();
                long ergebnis = result.GetInt64 ( 0 );
                result.Close ();

                // Hashtable.Add throws if the new id is already a key in objekte.
                objekte.Add ( ergebnis, person );

                return ergebnis;
            }
            else
            {
                // Uses the same thirteen columns in the same order as the insert, with id as the
                // final parameter for the WHERE clause.
                string sqlBefehl = "UPDATE personen SET vater_id = ?, " +
                                                       "mutter_id = ?, " +
                                                       "vorname = ?, " +
                                                       "nachname = ?, " +
                                                       "geschlecht = ?, " +
                                                       "geburtsdatum = ?, " +
                                                       "geburtsort_id = ?, " +
                                                       "geburtsanschrift = ?, " +
                                                       "taufdatum = ?, " +
                                                       "sterbedatum = ?, " +
                                                       "wohnort_id = ?, " +
                                                       "wohnanschrift = ?, " +
                                                       "beruf = ? WHERE id = ?";
                OdbcCommand Befehle = new OdbcCommand ( sqlBefehl, DatenbankVerbindung );
                ParameterAnhaengen ( Befehle, person.Vater.Id );
                ParameterAnhaengen ( Befehle, person.Mutter.Id );
                ParameterAnhaengen ( Befehle, person.Vorname );
                ParameterAnhaengen ( Befehle, person.NachnameBeiGeburt );
                ParameterAnhaengen ( Befehle, person.Geschlecht.ToDBString () );
                ParameterAnhaengen ( Befehle, person.Geburtsdatum.ToDBString () );
                ParameterAnhaengen ( Befehle, person.Geburtsadresse.Ort.PLZ );
                ParameterAnhaengen ( Befehle, person.Geburtsadresse.Anschrift );
                ParameterAnhaengen ( Befehle, person.Taufdatum.ToDBString () );
                ParameterAnhaengen ( Befehle, person.Sterbedatum.ToDBString () );
                ParameterAnhaengen ( Befehle, person.Wohnadresse.Ort.PLZ );
                ParameterAnhaengen ( Befehle, person.Wohnadresse.Anschrift );
                ParameterAnhaengen ( Befehle, person.Beruf );
                // The id is bound last because its marker is the last one in the statement.
                ParameterAnhaengen ( Befehle, person.Id );
                Befehle.ExecuteNonQuery ();

                // Replaces an existing entry so that the id maps to the object just saved.
                if ( objekte.Contains ( person.Id ) )
                    objekte[ person.Id ] = person;
                else
                    objekte.Add ( person.Id, person );

                return person.Id;
            }
        }

        /// <summary>
        /// Deletes the row from personen and removes the shared-table entry.
        /// </summary>
        public override void ObjektLoeschen ( ISpeicherbar Person )
        {
            OdbcCommand Befehle = new OdbcCommand ( "DELETE FROM personen WHERE id = ?;", DatenbankVerbindung );
            ParameterAnhaengen ( Befehle, Person.Id );
            Befehle.ExecuteNonQuery ();

            hashtableExporter.ObjektLoeschen ( Person );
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
