namespace Genea.ImExport.GEDCOM
{
	/// <summary>
	/// Die Klasse GEDCOMOptionen hat keinen internen Status. Jedoch können beim Export
	/// in dem genannten Dateiformat spezifische Optionen angegeben werden, welche an
	/// diese Klasse bzw. an die Exportierklasse übergeben werden sollten. Es wird keine
	/// Validierung der angegebenen Optionen vorgenommen.
	/// </summary>
	public class GEDCOMOptionen
	{
		/// <summary>
		/// Both flags are fixed at construction; only Lesbar is read by the writer shown.
		/// </summary>
		bool lesbar, schlampig;


		public GEDCOMOptionen(bool lesbar, bool schlampig)
		{ 
			this.lesbar = lesbar;
			this.schlampig = schlampig;
		}


		/// <summary>
		/// Defaults to compact, complete output.
		/// </summary>
		public GEDCOMOptionen()
		{
			lesbar = false;
			schlampig = false;
		}


		/// <summary>
		/// Bedeutet, dass Einrückungen aufgenommen werden.
		/// Dies erhöht die Lesbarkeit der Textdatei für Menschen, erhöht aber deutlich die Dateigröße.
		/// </summary>
		public bool Lesbar
		{
			get { return lesbar; }
		}
		
		/// <summary>
		/// Bedeutet, dass nicht der gesamte GEDCOM-Standard ausgeschöpft wird, um eine
		/// größtmögliche Kompatibilität mit den führenden Dateiempfängern (Datenbank-
		/// programmen) zu gewährleisten.
		/// </summary>
		public bool Schlampig
		{
			get { return schlampig; }	
		}
	}
}	
