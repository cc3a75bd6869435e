namespace Genea.Eingabehilfe
{
	/// <summary>
	/// Ist die Kapselung der Funktionalität des VFW-Scanner-Tools
	/// </summary>
	public class ScannerSchnittstelle
	{
		/// <summary>
		/// Takes no arguments and keeps no state.
		/// </summary>
		public ScannerSchnittstelle()
		{
		}
	}
}
