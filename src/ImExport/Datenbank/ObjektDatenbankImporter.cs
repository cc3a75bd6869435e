using System.Data;
using System.Data.Odbc;
using System.Collections;

namespace Genea.ImExport.Datenbank
{
	using Hashtable = System.Collections.Hashtable;
	/// <summary>
	/// Die ObjektDatenbankImporter-Klasse liest aus der PGSQL-Datenbank
	/// Personendaten und erstellt daraus Genea-Personen-Objekte.
	/// </summary>
	public abstract class ObjektDatenbankImporter : ObjektImporter
	{
		// Die hier zu verwendende Datenbankverbindung
		OdbcConnection verbindung;

		// Der Dictionary für das Verwalten der gelesenen Objekte. Mit einem Dictionary ist das Lesen
		// von Id-Objekt-Tupeln sehr schnell und effektiv.
		protected Hashtable objekte;

		/// <summary>
		/// Der Importer liest die Objekte aus der gegebenen Datenbankverbindung.
		/// </summary>
		public ObjektDatenbankImporter( OdbcConnection Verbindung, Hashtable Objekte)
		{
			this.verbindung		= Verbindung;
			// The table is shared by reference with whoever supplied it, so loaded entries are
			// visible to them as well.
			this.objekte			= Objekte;
		}

		/// <summary>
		/// DatenbankVerbindung
		/// </summary>
		public OdbcConnection DatenbankVerbindung
		{
			get
			{
				return this.verbindung;
			}
			set
			{
				this.verbindung = value;
			}
		}

		/// <summary>
		/// GeladeneObjekte
		/// </summary>
		public Hashtable GeladeneObjekte
		{
			get
			{
				return this.objekte;
			}
			set
			{
				this.objekte = value;
			}
		}

		/// <summary>
		/// Ist verfügbar, wenn eine Datenbankverbindung besteht.
		/// </summary>
		public override bool QuelleIstVerfuegbar
		{
			get
			{
				// Throws if no connection is set. Any state other than exactly Open, including
				// Connecting or Broken, reports unavailable.
				return ( ConnectionState.Open == this.DatenbankVerbindung.State );
			}
		}
	}
}
