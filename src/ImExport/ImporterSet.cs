namespace Genea.ImExport
{
	/// <summary>
	/// Speichert ggf. die Import- und Exportmodule jeweils für den Import und Export von
	/// Personen-, Orts- und Heiratsdaten. Wenn ein Modul null ist, kann es nicht verwendet
	/// werden.
	/// </summary>
	public class ImporterSet
	{
		private ObjektImporter personImporter;
		private ObjektImporter ortImporter;
		private ObjektImporter heiratImporter;
        

		public ImporterSet ()
		{
		}


        /// <summary>
        /// Sets PersonImporter, HeiratImporter and OrtImporter.
        /// </summary>
        public ImporterSet (ObjektImporter PersonImporter, ObjektImporter HeiratImporter, 
                            ObjektImporter OrtImporter) : this()
		{
			this.PersonImporter = PersonImporter;
            this.HeiratImporter = HeiratImporter;
            this.OrtImporter = OrtImporter;
		}

		
		public ObjektImporter PersonImporter
		{
			get { return personImporter; }
			set { personImporter = value; }
		}


		public ObjektImporter OrtImporter
		{
			get { return ortImporter; }
			set { ortImporter = value; }
		}


		public ObjektImporter HeiratImporter
		{
			get { return heiratImporter; }
			set { heiratImporter = value; }
		}
    }
}
