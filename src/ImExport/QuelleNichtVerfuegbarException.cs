namespace Genea.ImExport
{
	using System;

	/// <summary>
	/// Diese Exception wird geworfen, wenn in einen/aus einem Stream geschrieben/gelesen wird, 
	/// noch bevor ein offener Stream verfügbar ist (oder der Stream ein null-Objekt ist).
	/// </summary>
	public class QuelleNichtVerfuegbarException : Exception
	{
		public QuelleNichtVerfuegbarException()
		{
		}
	}
}
