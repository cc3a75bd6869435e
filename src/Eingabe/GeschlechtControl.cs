using System.ComponentModel;
using System.Windows.Forms;

namespace Genea.Eingabe
{
	/// <summary>
	/// Combobox zur Auswahl eines Geschlechts.
	/// </summary>
	public class GeschlechtControl : System.Windows.Forms.ComboBox
	{	
		// Required designer variable.
		private System.ComponentModel.Container components = null;
				
		public GeschlechtControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Alle Geschlechter sind wählbar
			Items.Clear();
			// Unbekannt is added first, so index 0, the starting selection, means unknown.
			Items.Add( Geschlecht.Unbekannt );
			Items.Add( Geschlecht.Maennlich );
			Items.Add( Geschlecht.Weiblich );
			
			// Init item
			SelectedIndex = 0;
		}		

		// Das gerade gewählte Geschlecht zurückgeben/ wählen
		public Geschlecht GewaehltesGeschlecht
		{
			get{ return 
					 (Geschlecht) SelectedItem; }
			set
			{
				// Every entry is compared without stopping early. A value that is not in the list
				// leaves the current selection unchanged.
				for ( int i = 0; i < Items.Count; i++ )
					if ( (Geschlecht) Items[i] == value )
						SelectedIndex = i;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		}
		#endregion
	}
}
