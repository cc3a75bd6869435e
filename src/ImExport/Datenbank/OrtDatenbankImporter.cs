/*
 * Finds and loads places keyed by plz, combining the shared objekte table with the orte table.
 * LadeAehnlicheObjekte collects the cached matches for a template, then queries orte by the
 * template's plz and name where these are set. Each hit not yet found is taken from the cache, or
 * constructed and passed to a hashtable exporter over the same table. LadeObjekt returns the
 * unknown place for plz 0, a cached place if there is one, and otherwise reads the name from orte.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;

namespace Genea.ImExport.Datenbank
{
	using ArrayList = System.Collections.ArrayList;
    public class OrtDatenbankImporter : ObjektDatenbankImporter
    {
        public OrtDatenbankImporter ( OdbcConnection Verbindung, System.Collections.Hashtable Orte ) : base ( Verbindung, Orte ) { }

        /// <summary>
        /// Returns cached and stored places matching the template's plz and name; throws if the
        /// argument is not an Ort.
        /// </summary>
        public override ArrayList LadeAehnlicheObjekte ( ISpeicherbar O )
        {
            Ort vorlage = O as Ort;
            if ( vorlage == null )
                throw new ArgumentException ( "1. Parameter muss vom Typ Genea.Ort sein" );

            // Keyed by plz, so a place found in both sources is kept once.
            System.Collections.Hashtable ergebnisHashtable = new System.Collections.Hashtable ();

            Hashtable.ObjektHashtableImporter hashtableImporter = new Hashtable.ObjektHashtableImporter ( objekte );
            foreach ( Ort o in hashtableImporter.LadeAehnlicheObjekte ( vorlage ) )
                ergebnisHashtable.Add ( o.PLZ, o );

            // A plz of 0 or an empty name leaves that field open through the term 1. A template
            // with plz 0 and name "X" gives "WHERE 1 AND name = ?" with parameters ["X"]; with
            // both fields open the query is "WHERE 1 AND 1", which returns every place.
            String sqlBefehl = "SELECT plz, name FROM orte WHERE ";
            ArrayList parameter = new ArrayList ();
            
            if ( vorlage.PLZ != 0 )
            {
                sqlBefehl += " plz = ? AND ";
                parameter.Add ( vorlage.PLZ );
            }
            else
                sqlBefehl += " 1 AND ";

            if ( vorlage.Name != "" )
            {
                sqlBefehl += " name = ?";
                parameter.Add ( vorlage.Name );
            }
            else
                sqlBefehl += " 1";

            OdbcCommand Kommando = new OdbcCommand ( sqlBefehl, DatenbankVerbindung );
            foreach ( Object wert in parameter )
                ParameterAnhaengen ( Kommando, wert );
            OdbcDataReader Reader = Kommando.ExecuteReader ();

            Hashtable.ObjektHashtableExporter hashtableExporter = new Hashtable.ObjektHashtableExporter ( objekte );

            // All plz values are read and the reader is closed before any place is built or
            // stored.
            ArrayList existierendeIDs = new ArrayList ();
            while ( Reader.Read () )
                existierendeIDs.Add ( Reader.GetInt64 ( 0 ) );

            Reader.Close ();
            foreach ( long id in existierendeIDs )
            {
                // Places already in the result are skipped, which avoids a duplicate key in
                // ergebnisHashtable; a cached place is taken as it is.
                if ( !ergebnisHashtable.Contains ( id ) )
                {
                    // The result is keyed by o.PLZ while the check above uses the id read from the
                    // plz column, so the two keys agree.
                    Ort o = hashtableImporter.ZeileExistiert ( id ) ? (Ort) hashtableImporter.LadeObjekt ( id ) : new Ort ( id, ImExporterSet );
                    ergebnisHashtable.Add ( o.PLZ, o );
                    hashtableExporter.ObjektSpeichern ( o );
                }
            }
            ArrayList Ergebnis = new ArrayList ( ergebnisHashtable.Values );

            return Ergebnis;
        }

        /// <summary>
        /// Plz 0 gives Ort.UnbekannterOrt; otherwise the cache is tried before orte.
        /// </summary>
        public override ISpeicherbar LadeObjekt ( Int64 Id )
        {
            if ( Id == 0 )
                return Ort.UnbekannterOrt;

            Hashtable.ObjektHashtableImporter hashtableImporter = new Hashtable.ObjektHashtableImporter ( objekte );
            ISpeicherbar ersterVersuch = hashtableImporter.LadeObjekt ( Id );
            if ( ersterVersuch != null )
                return ersterVersuch;

            String SQLBefehl = "SELECT name FROM orte WHERE plz = ?";
            OdbcCommand Kommando = new OdbcCommand ( SQLBefehl, DatenbankVerbindung );
            ParameterAnhaengen ( Kommando, Id );
            OdbcDataReader Reader = Kommando.ExecuteReader ();
            // On a hit, the place gets the name that was read and the requested plz. With no row,
            // a new place with an empty name and plz 0 comes back, which is a separate object from
            // Ort.UnbekannterOrt.
            Ort Ergebnis = new Ort ();
            if ( Reader.Read () )
            {
                Ergebnis.Name = Reader.GetString ( 0 );
                Ergebnis.PLZ = Id;
            }
            else
            {
                Ergebnis.Name = "";
                Ergebnis.PLZ = 0;
            }
            Reader.Close ();

            return Ergebnis;
        }

        /// <summary>
        /// Adds one unnamed, positional parameter; null is sent as an empty string.
        /// </summary>
        private static void ParameterAnhaengen ( OdbcCommand Kommando, Object Wert )
        {
            Kommando.Parameters.Add ( new OdbcParameter ( "", Wert != null ? Wert : "" ) );
        }
    }
}
