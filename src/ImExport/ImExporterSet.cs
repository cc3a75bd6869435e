/*
 * Pairs an ImporterSet with an ExporterSet and passes six module properties through to them, so
 * one object gives both the import and the export side for persons, places and marriages. Either
 * set may be null; then only the properties that go through it fail.
 */
namespace Genea.ImExport
{
	/// <summary>
	/// Speichert ggf. die Import- und Exportmodule für Persons-, Orts- und Heiratsdaten.
	/// Wenn ein Modul null ist, kann es nicht verwendet werden.
	/// </summary>
	public class ImExporterSet
	{
        private ImporterSet importerSet;
		private ExporterSet exporterSet;


		public ImExporterSet (ImporterSet ImporterSet, ExporterSet ExporterSet)
		{
			this.ImporterSet = ImporterSet;
			this.ExporterSet = ExporterSet;
		}


        public ImporterSet ImporterSet
        {
            get { return importerSet; }
            set { importerSet = value; }
        }


		public ExporterSet ExporterSet
		{
			get { return exporterSet; }
			set { exporterSet = value; }
		}


		/// <summary>
		/// Getter and setter both go through ImporterSet, so each throws NullReferenceException
		/// when it is null; a set changes the ImporterSet object itself, which every other holder
		/// of it also sees.
		/// </summary>
		public ObjektImporter PersonImporter
		{
			get { return this.ImporterSet.PersonImporter; }
			set { this.ImporterSet.PersonImporter = value; }
		}


		public ObjektImporter OrtImporter
		{
			get { return this.ImporterSet.OrtImporter; }
			set { this.ImporterSet.OrtImporter = value; }
		}


		public ObjektImporter HeiratImporter
		{
			get { return this.ImporterSet.HeiratImporter; }
			set { this.ImporterSet.HeiratImporter = value; }
		}


		/// <summary>
		/// Works like PersonImporter, but through ExporterSet.
		/// </summary>
		public ObjektExporter PersonExporter
		{
			get { return this.ExporterSet.PersonExporter; }
			set { this.ExporterSet.PersonExporter = value; }
		}


		public ObjektExporter HeiratExporter
		{
			get { return this.ExporterSet.HeiratExporter; }
			set { this.ExporterSet.HeiratExporter = value; }
		}


		public ObjektExporter OrtExporter
		{
			get { return this.ExporterSet.OrtExporter; }
			set { this.ExporterSet.OrtExporter = value; }
		}
	}
}
