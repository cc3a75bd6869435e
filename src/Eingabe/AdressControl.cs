/*
 * Combines an OrtControl for the place with a multiline text box for a free-text address into one
 * input control, and exposes both through forwarding properties. Ort, Ortsname, PLZ and
 * OrtImporter pass straight to the OrtControl, and Anschrift goes to the text box. Adresse bundles
 * or splits both halves in one step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Genea.ImExport;

namespace Genea.Eingabe
{
	/// <summary>
	/// Summary description for AdressControl.
	/// </summary>
	public class AdressControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelAnschrift;
		private System.Windows.Forms.TextBox textBoxAnschrift;
		private Genea.Eingabe.OrtControl ortControl;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AdressControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public ObjektImporter OrtImporter
		{
			get{ return ortControl.OrtImporter; }
			set { ortControl.OrtImporter = value; }
		}

		public string Anschrift
		{
			get{ return textBoxAnschrift.Text; }
			set { textBoxAnschrift.Text = value; }
		}

		/// <summary>
		/// Gibt die PLZ im PLZ-Textfeld zurück
		/// </summary>
		public long PLZ
		{
			get{ return ortControl.PLZ; }
			// Unlike the other setters, this one also calls LadeOrtPLZ after storing the value, so
			// assigning PLZ also makes that call, as the dialog's designer code does with 0.
			set 
			{ 
				ortControl.PLZ = value; 
				ortControl.LadeOrtPLZ(); 
			}
		}

		/// <summary>
		/// Gibt den Ortsnamen im Textfeld zurück
		/// </summary>
		public string Ortsname
		{
			get{ return ortControl.Ortsname; }
			set { ortControl.Ortsname = value; }
		}

		public Adresse Adresse
		{
			// Each read builds a new Adresse from the current Ort and text.
			get{ return new Adresse(ortControl.Ort, textBoxAnschrift.Text); }
			// value must not be null, since its Ort and Anschrift are read directly.
			set { ortControl.Ort = value.Ort; textBoxAnschrift.Text = value.Anschrift; }
		}

		public Ort Ort
		{
			get{ return ortControl.Ort; }
			set 
			{ 
				ortControl.Ort = value; 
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
			this.labelAnschrift = new System.Windows.Forms.Label();
			this.textBoxAnschrift = new System.Windows.Forms.TextBox();
			this.ortControl = new Genea.Eingabe.OrtControl();
			this.SuspendLayout();
			// 
			// labelAnschrift
			// 
			this.labelAnschrift.AutoSize = true;
			this.labelAnschrift.Location = new System.Drawing.Point(0, 48);
			this.labelAnschrift.Name = "labelAnschrift";
			this.labelAnschrift.Size = new System.Drawing.Size(51, 16);
			this.labelAnschrift.TabIndex = 5;
			this.labelAnschrift.Text = "Anschrift:";
			// 
			// textBoxAnschrift
			// 
			this.textBoxAnschrift.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAnschrift.Location = new System.Drawing.Point(0, 64);
			this.textBoxAnschrift.Multiline = true;
			this.textBoxAnschrift.Name = "textBoxAnschrift";
			this.textBoxAnschrift.Size = new System.Drawing.Size(176, 32);
			this.textBoxAnschrift.TabIndex = 2;
			this.textBoxAnschrift.Text = "";
			this.textBoxAnschrift.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// ortControl
			// 
			this.ortControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ortControl.Location = new System.Drawing.Point(0, 0);
			this.ortControl.Name = "ortControl";
			this.ortControl.Ortsname = "";
			this.ortControl.PLZ = ((System.Int64)(0));
			this.ortControl.Size = new System.Drawing.Size(184, 40);
			this.ortControl.TabIndex = 1;
			// 
			// AdressControl
			// 
			this.Controls.Add(this.ortControl);
			this.Controls.Add(this.textBoxAnschrift);
			this.Controls.Add(this.labelAnschrift);
			this.Name = "AdressControl";
			this.Size = new System.Drawing.Size(184, 104);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Selects all text on focus so typing replaces it; senders that are not TextBoxes are
		/// ignored.
		/// </summary>
		private void textBox_Enter( object sender, System.EventArgs e )
		{
			TextBox T = sender as TextBox;
			if( T != null )
			{
				T.SelectionStart = 0;
				T.SelectionLength = T.Text.Length;
			}
		}
	}
}
