using System.Collections;

namespace Genea.ImExport
{
	/// <summary>
	/// Ist die Basisklasse aller Exporter. 
	/// Alle sind dazu da, Genea-Objekte irgendwo zu speichern, z.B. in Dateien, 
	/// Datenbanken, XML-Dokumenten oder im Speicher (ArrayList).
	/// </summary>
	public abstract class ObjektExporter
	{
		public ObjektExporter()
		{
		}

		/// <summary>
		/// Methode besorgt das Speichern eines Objekts von einer beliebigen Quelle.
		/// </summary>
		public abstract long ObjektSpeichern( ISpeicherbar O );

		/// <summary>
		/// Löscht das übergebene Objekt an der Quelle.
		/// </summary>
		public abstract void ObjektLoeschen(ISpeicherbar O);

		/// <summary>
		/// Ist falls die Zieldatenbank/das -dokument vorhanden ist.
		/// </summary>
		public abstract bool QuelleIstVerfuegbar
		{
			get;
		}
	}
}
