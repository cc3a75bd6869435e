namespace Genea.ImExport.Hashtable
{
	using System;
	using System.Collections;

	/// <summary>
	/// Diese Klasse schreibt ebenfalls wie ihre spezialisierten Kinder Objekte in eine HashTable.
	/// Im Unterschied zur DBImporter wird kein dateibasierter Speicher
	/// unterstützt, dafür wird keine Artefakterstellung benötigt. Es wird vorausgesetzt,
	/// dass auf die HashTable kein anderer Zugriff besteht.
	/// </summary>
	public class ObjektHashtableExporter : ObjektExporter
	{
		/// <summary>
		/// The table is shared with the caller and not copied; it maps Id to object.
		/// </summary>
		protected Hashtable objekte;


		public ObjektHashtableExporter (Hashtable Objekte)
		{
			objekte = Objekte;
		}

		
		public override long ObjektSpeichern(ISpeicherbar O)
		{
			// Id 0 is never stored. An existing entry with the same Id is kept, not replaced, yet
			// its Id is returned.
			if (O.Id != 0 && !objekte.Contains (O.Id))
				objekte.Add (O.Id, O);
	
			return O.Id;
		}


		public override void ObjektLoeschen(ISpeicherbar O)
		{
			// Removing an Id that is missing does nothing.
			objekte.Remove (O.Id);
		}
		
		public override bool QuelleIstVerfuegbar
		{
			get { return objekte != null; }															   
		}


	}
}
