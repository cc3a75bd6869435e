/*
 * Runs the main form's message loop on an STA thread until that form closes.
 */
using System;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;

namespace Genea
{
	public class EinstiegsPunkt
	{
		[STAThreadAttribute]
		private static void Main() 
		{
			Application.Run(new HauptForm());
			return;
		}
	}
}
