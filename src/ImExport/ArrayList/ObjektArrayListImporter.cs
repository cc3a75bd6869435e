using System;
using System.Collections;

namespace Genea.ImExport.ArrayList
{
	/// <summary>
	/// Der Importer liest die Objekte aus der ArrayList
	/// </summary>
	public class ObjektArrayListImporter : ObjektImporter
	{
		private System.Collections.ArrayList objekte;

		public ObjektArrayListImporter(System.Collections.ArrayList Objekte)
		{
			this.objekte = Objekte;
		}

		/// <summary>
		/// Sucht in der ArrayList nach Genea - Objekten, die dem gegebenen Objekt entspricht.
		/// </summary>
		public override System.Collections.ArrayList LadeAehnlicheObjekte( ISpeicherbar O )
		{
			// Always a new list, empty if nothing matches and never null. Similarity is decided
			// solely by spb.Equals(O).
			System.Collections.ArrayList aehnlicheObjekte = new System.Collections.ArrayList();

			foreach ( ISpeicherbar spb in objekte )
			{
				if ( spb.Equals( O ))
					aehnlicheObjekte.Add( spb );
			}

			return (aehnlicheObjekte);
		}

		/// <summary>
		/// Sucht in der ArrayList und liefert das gefundene Objekt
		/// </summary>
		public override ISpeicherbar LadeObjekt( long Id )
		{
			// Returns the first object with this Id, or null when there is none.
			foreach ( ISpeicherbar spb in objekte )
			{
				if ( spb.Id == Id )
					return ( spb );
			}

			return (null);
		}

		/// <summary>
		/// Diese Quelle ist verfügbar, wenn die objekte-Referenz nicht null ist.
		/// </summary>
		public override bool QuelleIstVerfuegbar
		{
			get
			{
				return (null != this.objekte);
			}
		}
	}
}
