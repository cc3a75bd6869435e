using System.Collections;

namespace Genea.ImExport
{
	/// <summary>
	/// Die ObjektImporter-Klasse liest aus externen Quellen, wie Dateien oder Datenbanken 
	/// und erzeugt aus den dort gefunden Informationen Genea-Objekte.
	/// </summary>
	public abstract class ObjektImporter
	{
		private ImExporterSet imExporterSet;

		public ObjektImporter()
		{
		}

		/// <summary>
		/// Sucht nach Objekten aus der Quelle anhand eines als Vorlage dienenden Genea-Objektes.
		/// Dabei wird als Implementierung nur in Datenbank- und Datei-Ebene gesucht; 
		/// der Hashtable-Import sucht dagegen nur im Referenzspeicher.
		/// </summary>
		public abstract System.Collections.ArrayList LadeAehnlicheObjekte( ISpeicherbar O );

		/// <summary>
		/// Sucht nach einem Genea-Objekt mit der gegebenen Id, erstellt das Objekt und 
		/// gibt es unverändert (falls verhanden) zurück
		/// </summary>
		public abstract ISpeicherbar LadeObjekt( long Id );

		/// <summary>
		/// Ist falls die Quelle vorhanden ist.
		/// </summary>
		public abstract bool QuelleIstVerfuegbar
		{
			get;
		}
		

		/// <summary>
		/// Der ImExporterSet, der zum Importieren der Objekte der Genea-Klasse benötigt werden
		/// </summary>
		public ImExporterSet ImExporterSet
		{
			get
			{
				return this.imExporterSet;
			}
			// Stored only; nothing shown here reads it, so subclasses must assign it before using
			// it.
			set
			{
				this.imExporterSet = value;
			}
		}
	}
}
