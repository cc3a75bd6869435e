using System.IO;
using System.Collections;

namespace Genea.ImExport.Datei
{
	/// <summary>
	/// Der DateiImporter liest aus einem Textformat-Datei die Personenbeschreibungen 
	///	und importiert daraus Objektner der Klasse Genea.Person (bzw. Genea.Heirat).
	/// </summary>
	public class ObjektDateiImporter : ObjektImporter
	{
		private FileInfo datei;

		/// <summary>
		/// Der Importer liest die Objekte aus der gegebenen Datei
		/// </summary>
		public ObjektDateiImporter( FileInfo Datei )
		{
			// A null file is accepted here; QuelleIstVerfuegbar then reports false.
			this.datei = Datei;
		}

		/// <summary>
		/// Diese Methode ist zum Laden aus der Datei
		/// </summary>
		public override System.Collections.ArrayList LadeAehnlicheObjekte( ISpeicherbar O )
		{
			return (null);
		}

		/// <summary>
		/// Diese Methode ist zum Laden aus der Datei
		/// </summary>
		public override ISpeicherbar LadeObjekt( long Id )
		{
			return (null);
		}

		/// <summary>
		/// Diese Quelle ist verfügbar, wenn die Datei referenziert und vorhanden ist.
		/// </summary>
		public override bool QuelleIstVerfuegbar
		{
			get
			{
				if ( null == this.datei )
					return false;

				// FileInfo caches Exists after its first query, so later changes on disk may be
				// missed until Refresh is called.
				if ( !datei.Exists )
					return false;

				return true;
			}
		}
	}
}
