using System;
using System.Data;
using System.Data.Odbc;
using System.Collections;

namespace Genea.ImExport.Datenbank
{
	using Hashtable = System.Collections.Hashtable;
	/// <summary>
	/// Der HeiratDatenbankExporter ...
	/// </summary>
	public class HeiratDatenbankExporter : ObjektDatenbankExporter
	{
		#region Konstruktoren

		/// <summary>
		/// Standardkonstruktor
		/// </summary>
		public HeiratDatenbankExporter( OdbcConnection Verbindung, Hashtable Objekte)
			: base(Verbindung, Objekte)
		{}
		#endregion

		#region Methoden

		/// <summary>
		/// Speichert die übergebene Heirat in der Datenbank. Ist die Heirat schon gespeichert, wird sie einfach überschrieben.
		/// </summary>
		public override long ObjektSpeichern( ISpeicherbar H )
		{
			Heirat heirat = H as Heirat;
			if (heirat == null)
				throw new ArgumentException("1. Parameter muss vom Typ Genea.Heirat sein");

			// Id 0 marks a marriage that has not been stored yet; any other Id is treated as an
			// existing row.
			if (H.Id == 0)
			{
				string sql = @"INSERT INTO heiraten (braut_id, braeutigam_id, nachname_nach_heirat_braut, nachname_nach_heirat_braeutigam, datum) VALUES (?, ?, ?, ?, ?); ";

				OdbcCommand cmd = new OdbcCommand( sql, this.DatenbankVerbindung );
				// ODBC binds ? placeholders by position, not by name, so these Adds must follow
				// the column order of the INSERT.
				cmd.Parameters.Add( new OdbcParameter( "braut_id", heirat.Braut.Id ) );
				cmd.Parameters.Add( new OdbcParameter( "braeutigam_id", heirat.Braeutigam.Id ) );
				cmd.Parameters.Add( new OdbcParameter( "nachname_nach_heirat_braut", heirat.NachnameNachHeiratBraut ?? "" ) );
				cmd.Parameters.Add( new OdbcParameter( "nachname_nach_heirat_braeutigam", heirat.NachnameNachHeiratBraeutigam ?? "" ) );
				// Null strings are written as empty text, so a later read cannot tell null from
				// empty.
				cmd.Parameters.Add( new OdbcParameter( "datum", heirat.Datum.ToDBString() ?? "" ) );
				cmd.ExecuteNonQuery();

				// The same command, and therefore the same connection, is reused because
				// LAST_INSERT_ID reports the Id generated on this connection.
				cmd.Parameters.Clear();
				cmd.CommandText = "SELECT LAST_INSERT_ID() FROM heiraten LIMIT 1;";
				OdbcDataReader reader = cmd.ExecuteReader();
				reader.Read();
				long newId = reader.GetInt64(0);
				// The reader is closed before returning. Hashtable.Add below throws
				// ArgumentException if newId is already a key.
				reader.Close();

				// Die neue Id der in der Datenbank gespeicherten Heirat der lokalen Hashtable hinzufügen:
				objekte.Add( newId, heirat );

				return newId;
			}
			else
			{
				// Die Heirat selbst updaten
				OdbcCommand cmd = new OdbcCommand( "UPDATE heiraten " 
					+ "SET braut_id = ?"
					+ ", braeutigam_id = ?"
					+ ", datum = ?"
					+ ", nachname_nach_heirat_braut = ?"
					+ ", nachname_nach_heirat_braeutigam = ?"
					+ " WHERE id = ?", this.DatenbankVerbindung );
				// Same positional rule: the order here follows the SET clause, and the id for
				// WHERE comes last.
				cmd.Parameters.Add( new OdbcParameter( "braut_id", heirat.Braut.Id ) );
				cmd.Parameters.Add( new OdbcParameter( "braeutigam_id", heirat.Braeutigam.Id ) );
				cmd.Parameters.Add( new OdbcParameter( "datum", heirat.Datum.ToDBString() ?? "" ) );
				cmd.Parameters.Add( new OdbcParameter( "nachname_nach_heirat_braut", heirat.NachnameNachHeiratBraut ?? "" ) );
				cmd.Parameters.Add( new OdbcParameter( "nachname_nach_heirat_braeutigam", heirat.NachnameNachHeiratBraeutigam ?? "" ) );
				cmd.Parameters.Add( new OdbcParameter( "id", heirat.Id ) );

				// The database is updated first. The indexer assignment below then adds the entry
				// if H.Id is not yet a key, or replaces it.
				cmd.ExecuteNonQuery();

				// Die lokale Hashtable updaten
				objekte[ H.Id ] = H;
				return H.Id;
			}
		}

		/// <summary>
		/// Löscht die übergebene Heirat.
		/// </summary>
		public override void ObjektLoeschen( ISpeicherbar Heirat )
		{
			Genea.Heirat heirat = Heirat as Genea.Heirat;

			if ( null == heirat )
				throw new System.InvalidCastException("1. Parameter muss vom Typ Genea.Heirat sein");

			// Checked before touching the database, so an unsaved marriage never issues a DELETE.
			if (heirat.Id == 0)
				throw new ArgumentException("Heirat kann nicht gelöscht werden, weil sie noch nicht gespeichert wurde.");

			OdbcCommand cmd = new OdbcCommand( "DELETE FROM heiraten WHERE id = ?;", this.DatenbankVerbindung );
			cmd.Parameters.Add( new OdbcParameter( "id", heirat.Id ) );
			// The row is deleted before the in-memory removal, so if the DELETE throws, the table
			// is left unchanged.
			cmd.ExecuteNonQuery();
			
			// Die Hashtable (In-Memory) übernimmt das Entfernen aus der lokalen Hashtable; und die anderen Objekte haben keine Id/Kein Objekt
			this.hashtableExporter.ObjektLoeschen( Heirat );
		}

		#endregion
	
	}
}
