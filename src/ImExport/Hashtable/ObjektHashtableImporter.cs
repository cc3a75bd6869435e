namespace Genea.ImExport.Hashtable
{
	using System;
	using System.Collections;

	/// <summary>
	/// Diese Klasse lädt Objekte aus einer bestehenden HashTable.
	/// Im Unterschied zur DBImporter wird kein dateibasierter Speicher
	/// unterstützt, dafür wird keine Artefakterstellung benötigt. Es wird vorausgesetzt,
	/// dass auf die HashTable kein anderer Zugriff besteht.
	/// </summary>
	public class ObjektHashtableImporter : ObjektImporter
	{
		protected Hashtable objekte;
		

		public ObjektHashtableImporter (Hashtable Objekte)
		{
			objekte = Objekte;
		}

		
		/// <summary>
		/// Finds stored objects equal to the given one. An object with Id 0 always gives an empty
		/// list.
		/// </summary>
		public override ArrayList LadeAehnlicheObjekte(ISpeicherbar Objekt)
		{
			ArrayList tmpArrayList = new ArrayList();

			// HashTable duchsuchen:
			foreach (ISpeicherbar o in objekte.Values)
			{
				if (Objekt.Id != 0 && Objekt.Equals (o))
					tmpArrayList.Add (o);
			}
			
			return tmpArrayList;
		}


		/// <summary>
		/// A missing Id gives null rather than an exception.
		/// </summary>
		public override ISpeicherbar LadeObjekt(long Id)
		{
			// Keys must be boxed with the same type as the stored Id, or Contains misses them.
			if (objekte.Contains (Id))
				return objekte[Id] as ISpeicherbar;
			else
				return null;
		}
		
		public override bool QuelleIstVerfuegbar
		{
			get { return objekte != null; }															   
		}


		public bool ZeileExistiert(long Id)
		{
			return objekte.Contains (Id);
		}


	}
}
