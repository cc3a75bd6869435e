using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Genea.Eingabe
{
	/// <summary>
	/// Summary description for GetrimmteAlphaTextBox.
	/// </summary>
	public class GetrimmteAlphaTextBox : TextBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public GetrimmteAlphaTextBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Size = new System.Drawing.Size(160,20);

		}
		#endregion

		/// <summary>
		/// The text is tidied only when focus leaves the box, not while the user types.
		/// </summary>
		protected override void OnLeave(EventArgs e) 
		{
			base.OnLeave (e);
			// Trimming first means only inner runs remain. Each pass removes one space of the
			// first double space, so "a   b" becomes "a  b", then "a b". Tabs and other whitespace
			// inside are kept.
			this.Text = this.Text.Trim();
			int numspaces;
			while((numspaces = this.Text.IndexOf("  ")) != -1)
				this.Text = this.Text.Remove(numspaces,1);
		}	
	}
}
