using System.Collections;

namespace Genea.ImExport.ArrayList
{
	/// <summary>
	/// Der Exporter speichert die Objekte in der ArrayList
	/// </summary>
	public class ObjektArrayListExporter : ObjektExporter
	{
		private System.Collections.ArrayList objekte;

		public ObjektArrayListExporter( System.Collections.ArrayList Objekte  )
		{
			// The list is shared by reference, so adds and removes are seen by everyone holding
			// it. A null list makes QuelleIstVerfuegbar false.
			this.objekte = Objekte;
		}

		/// <summary>
		/// Löscht das gegebene Objekt aus der ArrayList.
		/// </summary>
		public override void ObjektLoeschen( ISpeicherbar O )
		{
			foreach ( ISpeicherbar spb in objekte )
			{
				if ( spb.Id == O.Id )
				{
					// Only the first match by Id is removed. The break must follow immediately,
					// because continuing the foreach after Remove would throw
					// InvalidOperationException.
					objekte.Remove(spb);
					break;
				}
			}
		}

		/// <summary>
		/// Methode besorgt das Speichern eines Objekts in die ArrayList.
		/// </summary>
		public override long ObjektSpeichern( ISpeicherbar O )
		{
			// Falls die ID des gegebenen ISpeicherbar bereits in der ArrayList
			// gefunden wird, ist das bereits gespeichert, somit kann eine
			// erneute Speicheroperation unterbleiben. Noch nirgends gespeicherte
			// Objekte haben alle die Id 0 und werden daher am Objekt selbst erkannt:
			foreach ( ISpeicherbar spb in objekte )
			{
				if ( spb.Id == O.Id && ( O.Id != 0 || spb == O ) )
					return O.Id;
			}

			// Like every exporter, returns the object's Id, which the callers keep; an entry
			// already present is not replaced.
			this.objekte.Add( O );

			return O.Id;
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
