/*
 * Finds and loads marriages, reading first from the shared objekte table and then from the
 * heiraten table over ODBC. LadeAehnlicheObjekte starts with the cached matches for a template
 * marriage. It then queries heiraten by the template's known groom, bride and date. Each database
 * hit not yet in the result is taken from the cache if present, or else constructed and handed to
 * a hashtable exporter over the same table. LadeObjekt checks the cache for an id first and
 * queries the database only when the id is missing, and both queries bind their values as
 * positional parameters in the order they were collected.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;

namespace Genea.ImExport.Datenbank
{
	using ArrayList = System.Collections.ArrayList;
    public class HeiratDatenbankImporter : ObjektDatenbankImporter
    {
        public HeiratDatenbankImporter ( OdbcConnection Verbindung, System.Collections.Hashtable Heiraten ) : base ( Verbindung, Heiraten ) { }

        #region ObjektImporter-Mitglieder

        /// <summary>
        /// Returns cached and stored marriages that match the template; in the database query, an
        /// unknown groom, bride or date puts no limit on that field.
        /// </summary>
        public override ArrayList LadeAehnlicheObjekte ( ISpeicherbar H )
        {
            Heirat Vorlage = H as Heirat;
            if ( Vorlage == null )
                throw new ArgumentException ( "1. Parameter muss vom Typ Genea.Heirat sein" );

            // Keyed by marriage id, so a marriage found both in the cache and in the database
            // appears once.
            System.Collections.Hashtable HashtableErgebnis = new System.Collections.Hashtable ();

            Hashtable.ObjektHashtableImporter HashtableImporter = new Hashtable.ObjektHashtableImporter ( objekte );
            foreach ( Heirat h in HashtableImporter.LadeAehnlicheObjekte ( Vorlage ) )
                HashtableErgebnis.Add ( h.Id, h );

            // Each condition ends in AND, and each unused field adds the always-true term 1, so
            // the clause stays well formed whichever fields are set. With only groom 7 known, the
            // clause reads "braeutigam_id = ? AND 1 AND 1 AND 1 AND 1;" with parameters [7].
            String SQLBefehl = "SELECT id, braut_id, braeutigam_id, datum, nachname_nach_heirat_braut, nachname_nach_heirat_braeutigam " +
                               "FROM heiraten WHERE ";
            // Holds values in the order their ? markers appear in SQLBefehl; binding is by
            // position, so each Add must stay next to the text carrying its marker.
            ArrayList Parameter = new ArrayList ();

            if ( Vorlage.Braeutigam != Person.UnbekanntePerson )
            {
                SQLBefehl += " braeutigam_id = ? AND";
                Parameter.Add ( Vorlage.Braeutigam.Id );
            }
            else
                SQLBefehl += " 1 AND ";

            if ( Vorlage.Braut != Person.UnbekanntePerson )
            {
                SQLBefehl += " braut_id = ? AND ";
                Parameter.Add ( Vorlage.Braut.Id );
            }
            else
                SQLBefehl += " 1 AND ";

            // The date is compared as its database string; a null or unknown date adds no
            // condition.
            if ( Vorlage.Datum != null && !Vorlage.Datum.Equals ( Datum.UnbekanntesDatum ) )
            {
                SQLBefehl += " datum = ? AND ";
                Parameter.Add ( Vorlage.Datum.ToDBString () );
            }
            else
                SQLBefehl += " 1 AND ";

            SQLBefehl += " 1 AND ";

            // Closes the chain so that the last AND always has an operand.
            SQLBefehl += " 1;";

            OdbcCommand Kommando = new OdbcCommand ( SQLBefehl, DatenbankVerbindung );
            foreach ( Object Wert in Parameter )
                ParameterAnhaengen ( Kommando, Wert );
            // Writes the query text, without its values, to standard output.
            Console.Out.WriteLine ( SQLBefehl );
            OdbcDataReader Reader = Kommando.ExecuteReader ();

            Hashtable.ObjektHashtableExporter HashtableExporter = new Hashtable.ObjektHashtableExporter ( objekte );

            // All ids are read and the reader is closed before any marriage is built, so no
            // building happens while this reader is still open on the connection.
            ArrayList existierendeIDs = new ArrayList ();
            while ( Reader.Read () )
                existierendeIDs.Add ( Reader.GetInt64 ( 0 ) );

            Reader.Close ();
            foreach ( long id in existierendeIDs )
            {
                // Ids already in the result would throw on the duplicate key; a cached marriage is
                // taken as it is.
                if ( !HashtableErgebnis.Contains ( id ) )
                {
                    // A marriage the cache importer reports as present is taken from it; otherwise
                    // one is constructed from the id and the importer set, added to the result and
                    // stored through the hashtable exporter.
                    Heirat h = HashtableImporter.ZeileExistiert ( id ) ? (Heirat) HashtableImporter.LadeObjekt ( id ) : new Heirat ( id, ImExporterSet );
                    HashtableErgebnis.Add ( h.Id, h );
                    HashtableExporter.ObjektSpeichern ( h );
                }
            }
            ArrayList Ergebnis = new ArrayList ( HashtableErgebnis.Values );

            return Ergebnis;
        }

        #endregion

        /// <summary>
        /// Returns the cached marriage for the id, or otherwise reads its row from heiraten.
        /// </summary>
        public override ISpeicherbar LadeObjekt ( Int64 Id )
        {
            // Id 0 means no marriage, so the unknown marriage is returned.
            if ( Id == 0 )
                return Heirat.UnbekannteHeirat;

            Hashtable.ObjektHashtableImporter hashtableImporter = new Hashtable.ObjektHashtableImporter ( objekte );
            ISpeicherbar ersterVersuch = hashtableImporter.LadeObjekt ( Id );
            if ( ersterVersuch != null )
                return ersterVersuch;

            String SQLBefehl = "SELECT braut_id, braeutigam_id, datum, nachname_nach_heirat_braut, nachname_nach_heirat_braeutigam " +
                               "FROM heiraten WHERE id = ?";
            OdbcCommand Kommando = new OdbcCommand ( SQLBefehl, DatenbankVerbindung );
            ParameterAnhaengen ( Kommando, Id );
            OdbcDataReader Reader = Kommando.ExecuteReader ();
            Reader.Read ();
            // The row's braut_id and braeutigam_id are passed in that order; datum and both
            // married surnames are then set from columns 2 to 4.
            Heirat Ergebnis = new Heirat ( Reader.GetInt64 ( 0 ), Reader.GetInt64 ( 1 ) );
            Ergebnis.Datum = Reader.GetString ( 2 );
            Ergebnis.NachnameNachHeiratBraut = Reader.GetString ( 3 );
            Ergebnis.NachnameNachHeiratBraeutigam = Reader.GetString ( 4 );
            Reader.Close ();

            // The marriage read from the database gets this importer's ImExporterSet.
            Ergebnis.ImExporterSet = ImExporterSet;
            return Ergebnis;
        }

        /// <summary>
        /// Adds one unnamed parameter, which ODBC binds to the next ? marker by position; a null
        /// value is sent as an empty string.
        /// </summary>
        private static void ParameterAnhaengen ( OdbcCommand Kommando, Object Wert )
        {
            Kommando.Parameters.Add ( new OdbcParameter ( "", Wert != null ? Wert : "" ) );
        }
    }
}
