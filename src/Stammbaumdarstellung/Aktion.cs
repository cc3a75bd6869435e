namespace Genea.Stammbaumdarstellung
{
	using System;

	/// <summary>
	/// Abstrakte Klasse, mit welcher eine Operation am Stammbaum geschehen kann. Die create-show-destroy-Zyklen
	/// jeder Aktion werden vom AktionsManager übernommen.
	/// </summary>
	public abstract class Aktion : Object
	{
		/// <summary>
		/// Must be undoable by RueckgaengigMachen, which restores the state from before Ausfuehren.
		/// </summary>
		public abstract void Ausfuehren();
		public abstract void RueckgaengigMachen();
	}
}
