/*
 * Exporter that keeps the file given to its constructor. Deleting is refused with
 * NotSupportedException, and the source always reports itself available.
 */
namespace Genea.ImExport.Grafik
{
	using System;
	using System.IO;
	using Genea.Stammbaumerstellung;

	/// <summary>
	/// Exporter für Stammbäume im PNG-Format.
	/// </summary>
	public class StammbaumPNGExporter : ObjektExporter
	{
		/// <summary>
		/// Stored as given, without a null check.
		/// </summary>
		private FileInfo datei;

		public StammbaumPNGExporter (FileInfo Datei)
		{
			datei = Datei;
		}

		public override void ObjektLoeschen(ISpeicherbar O)
		{
			throw new NotSupportedException ();
		}


		public override long ObjektSpeichern(ISpeicherbar O)
		{
			return 0;
		}
		
		public override bool QuelleIstVerfuegbar
		{
			get { return true; }															   
		}


	}
}
