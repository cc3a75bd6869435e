using System.Data;
using System.Data.Odbc;
using System.Collections;

namespace Genea.ImExport.Datenbank
{
	using Hashtable = System.Collections.Hashtable;
	/// <summary>
	/// Der ObjektDatenbankExporter ist die allgemeine Klasse, die zum Exportieren nach 
	/// einer mariaDB-Datenbank verwendet werden kann. Die konkreten Klassen für die
	/// verscheidenen Genea-Objekte sind von diesem Exporter abzuleiten.
	/// </summary>
	public abstract class ObjektDatenbankExporter : ObjektExporter
	{
		#region Private Felder
		// Die hier zu verwendende MySQL-Datenbankverbindung
		private OdbcConnection verbindung;

		// Die Hashtable wird durch den Hashtable-Exporter erstellt und gepflegt; aus
		// Effektivitätsgründen können beide Exporter gleichzeitig arbeiten; der
		// Hashtable-Exporter ist für das Erstellen und Verwalten
		protected Hashtable objekte;

		// Eine interne Referenz auf den Hashtable-Exporter ist zur Vermeidung der mehrfachen Typumwandlung
		// hilfreich:
		protected Genea.ImExport.Hashtable.ObjektHashtableExporter hashtableExporter;
		#endregion 

		#region Konstruktor
		/// <summary>
		/// Der Exporter speichert die Objekte in der gegebenen DB-Verbindung.
		/// </summary>
		public ObjektDatenbankExporter( OdbcConnection Verbindung, Hashtable Objekte )
		{
			this.verbindung		= Verbindung;
			this.objekte		= Objekte;

			// Der benötigte Hashtable-Exporter wird intern erstellt und verwaltet sich.
			this.hashtableExporter	= new Genea.ImExport.Hashtable.ObjektHashtableExporter(this.objekte);
		}
		#endregion

		#region Properties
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
		/// GespeichertObjekte
		/// </summary>
		public Hashtable GespeicherteObjekte
		{
			get
			{
				return this.objekte;
			}
			// Changes only this exporter's reference; hashtableExporter keeps the table given to
			// the constructor.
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
				// Requires a non-null connection. Only exactly Open counts, so Closed, Broken or
				// Connecting give false.
				return ( ConnectionState.Open == this.DatenbankVerbindung.State );
			}
		}
		#endregion

	}
}
