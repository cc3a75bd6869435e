namespace Genea
{
	/// <summary>
	/// Summary for ISpeicherbar.
	/// </summary>
	public interface ISpeicherbar
	{
		/// <summary>
		/// Persistable contract: Id is 0 for an object that is not stored, Speichern writes it and
		/// may assign the Id, and Loeschen removes it.
		/// </summary>
		long Id { get; }
		void Speichern();
		void Loeschen();
	}
}
