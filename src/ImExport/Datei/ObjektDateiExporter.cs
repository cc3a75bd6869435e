using System.IO;

namespace Genea.ImExport.Datei
{
	/// <summary>
	/// Der DateiExporter speichert ein Objekt im Textformat in einer Datei. 
	/// </summary>
	public class ObjektDateiExporter : ObjektExporter
	{
		private FileInfo datei;

		/// <summary>
		/// Der Exporter speichert die Objekte in der gegebene Datei
		/// </summary>
		public ObjektDateiExporter( FileInfo Datei )
		{
			this.datei = Datei;
		}

		/// <summary>
		/// Diese Methode entfernt das gegebene Objekt aus der Datei.
		/// </summary>
		public override void ObjektLoeschen(ISpeicherbar O)
		{
		}

		/// <summary>
		/// Methode besorgt das Speichern eines Objekts in die Datei.
		/// </summary>
		public override long ObjektSpeichern( ISpeicherbar O )
		{			
			return (0);
		}

		/// <summary>
		/// Diese Quelle ist verfügbar, wenn die Datei referenziert und vorhanden ist.
		/// </summary>
		public override bool QuelleIstVerfuegbar
		{
			get
			{
				// A null file, given to the constructor, always counts as unavailable.
				if ( null == this.datei )
					return false;

				// FileInfo caches Exists after its first query, so a file created or deleted later
				// may not be seen until Refresh is called.
				if ( !datei.Exists )
					return false;

				return true;
			}
		}
	}
}
