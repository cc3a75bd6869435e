using System;
using System.Collections;
using System.Data.Odbc;

namespace Genea.ImExport.Datenbank
{
    /// <summary>
    /// Writes places to the orte table, keyed by plz, and mirrors each write into the shared object
    /// table.
    /// </summary>
    public class OrtDatenbankExporter : ObjektDatenbankExporter
    {
        public OrtDatenbankExporter ( OdbcConnection Verbindung, System.Collections.Hashtable Objekte ) : base ( Verbindung, Objekte ) { }

        /// <summary>
        /// Updates the row of the place's plz, or inserts it when the plz is not stored yet. PLZ 0
        /// (the unknown place) is never stored, and an empty name never replaces a stored one.
        /// </summary>
        public override Int64 ObjektSpeichern ( ISpeicherbar O )
        {
            Ort ort = O as Ort;
            if ( ort == null )
                throw new ArgumentException ( "1. Parameter muss vom Typ Genea.Ort sein" );
            if ( O.Id == 0 || ort.Name == "" )
                return O.Id;

            OdbcCommand Befehle = new OdbcCommand ( "UPDATE orte SET name = ? WHERE plz = ?",
                                                    DatenbankVerbindung );
            ParameterAnhaengen ( Befehle, ort.Name );
            ParameterAnhaengen ( Befehle, O.Id );
            // The connection counts found rows (OPTION=3), so 0 means the plz is not stored yet.
            if ( Befehle.ExecuteNonQuery () == 0 )
            {
                Befehle.CommandText = "INSERT INTO orte (name, plz) VALUES (?, ?)";
                Befehle.ExecuteNonQuery ();
            }

            // Replaces an existing entry instead of adding, because Hashtable.Add throws on a
            // duplicate key.
            if ( objekte.Contains ( O.Id ) )
                objekte[ O.Id ] = ort;
            else
                objekte.Add ( O.Id, ort );

            return O.Id;
        }

        public override void ObjektLoeschen ( ISpeicherbar Ort )
        {
            Ort Kurzform = Ort as Ort;
            if ( Kurzform == null )
                throw new InvalidCastException ( "1. Parameter muss vom Typ Genea.Heirat sein" );

            // The row is deleted by PLZ, while the shared-table entry is removed through
            // hashtableExporter.
            OdbcCommand Befehle = new OdbcCommand ( "DELETE FROM orte WHERE plz = ?;", DatenbankVerbindung );
            ParameterAnhaengen ( Befehle, Kurzform.PLZ );
            Befehle.ExecuteNonQuery ();

            hashtableExporter.ObjektLoeschen ( Ort );
        }

        private static void ParameterAnhaengen ( OdbcCommand Kommando, Object Wert )
        {
            Kommando.Parameters.Add ( new OdbcParameter ( "", Wert != null ? Wert : "" ) );
        }
    }
}
