/*
 * Holds the three exporters for persons, marriages and places. The constructor or the properties
 * set them; nothing is checked, and any left unset or set to null stays null.
 */
namespace Genea.ImExport
{
	/// <summary>
	/// Genauso, wie die Klasse ImporterSet, nur für Exporter.
	/// </summary>
	public class ExporterSet
	{
		private ObjektExporter personExporter;
		private ObjektExporter ortExporter;
		private ObjektExporter heiratExporter;


		public ExporterSet()
		{
		}


		/// <summary>
		/// Sets PersonExporter, HeiratExporter and OrtExporter.
		/// </summary>
		public ExporterSet(ObjektExporter PersonExporter, ObjektExporter HeiratExporter, ObjektExporter OrtExporter)
		{
			// The parameters come in the order person, marriage, place, not in field order, so
			// positional arguments need care.
			this.PersonExporter = PersonExporter;
			this.HeiratExporter = HeiratExporter;
			this.OrtExporter = OrtExporter;
		}


		public ObjektExporter PersonExporter
		{
			get { return personExporter; }
			set { personExporter = value; }
		}


		public ObjektExporter HeiratExporter
		{
			get { return heiratExporter; }
			set { heiratExporter = value; }
		}


		public ObjektExporter OrtExporter
		{
			get { return ortExporter; }
			set { ortExporter = value; }
		}


	}
}
