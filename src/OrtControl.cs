using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Genea.ImExport;

namespace Genea.Eingabe
{
	/// <summary>
	/// Klasse OrtControl:
	/// Bildet ein eigenes Control, zur Eingabe von Ortsobjekten
	/// </summary>
	public class OrtControl : UserControl
	{
		private System.Windows.Forms.Label labelOrt;
		private System.Windows.Forms.Label labelPLZ;
		private Genea.Eingabe.GetrimmteAlphaTextBox textBoxName;
		private System.Windows.Forms.NumericUpDown numericUpDownPLZ;
		private ObjektImporter ortImporter = null;
		#region Vom Systen erzeugt
		private System.ComponentModel.Container components = null;
		#endregion // Ende System-generierter Code
		

		// Constructors
		public OrtControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Falls Suchfunktion nach PLZ gefordert ist, wird versucht, den Ortsnamen
		/// abzufragen. Gefunden wird der Erste, in der Datenbankreihenfolge,
		/// dessen PLZ auf die eingegebenen Ziffern passt.
		/// </summary>
		public void LadeOrtPLZ()
		{
			// 0 counts as no postcode entered. The field accepts 0 to 99999. Without a reachable
			// source nothing is looked up.
			if (numericUpDownPLZ.Value != 0 && OrtImporter != null && OrtImporter.QuelleIstVerfuegbar)
			{
				// The lookup set carries only OrtImporter; no other importers are supplied.
				Genea.ImExport.ImExporterSet E = new Genea.ImExport.ImExporterSet(
					new Genea.ImExport.ImporterSet(null, null, OrtImporter),
					null);
				this.textBoxName.Text= new Ort((long)numericUpDownPLZ.Value, E).Name;
			}
		} // Ende LadeOrtPLZ

		/// <summary>
		/// Falls Suchfunktion nach Namen gefordert ist, wird versucht, zur
		/// eingegebenen Zeichenkette als Ortsnamen die PLZ abzufragen.
		/// </summary>
		public void LadeOrtName()
		{
			if (this.textBoxName.Text != "")
			{
				if (OrtImporter == null || !OrtImporter.QuelleIstVerfuegbar)
					return;
				Ort O = new Ort();
				O.Name = this.textBoxName.Text;
				// The first similar place supplies the postcode; a place not stored yet keeps 0.
				System.Collections.ArrayList OList =OrtImporter.LadeAehnlicheObjekte(O);
				if (OList.Count > 0)
				{
					// Setting the postcode empties the name box, so the name is set again.
					this.numericUpDownPLZ.Value = ((Ort)OList[0]).PLZ;
					this.textBoxName.Text = O.Name;
				}
			}
			else
				numericUpDownPLZ.Value = 0;
		} // Ende LadeOrtName

		// Zugriffsmethoden
		public Genea.ImExport.ObjektImporter OrtImporter
		{
			get
			{
				return ortImporter;
			}
			set
			{
				ortImporter = value;
			}
		} // Ende prop ortImporter

		public Ort Ort
		{
			get
			{
				// A new Ort is built on each call, so changes to the returned object do not reach
				// the fields.
				Ort O = new Ort();
				O.PLZ = this.PLZ;
				O.Name = this.Ortsname;
				return O;
			}
			set
			{
				// PLZ is set before the name because a changed PLZ raises ValueChanged, which
				// empties the name box.
				this.PLZ = value.PLZ;
				this.Ortsname = value.Name;
			}
			
		} // Ende prop Ort

		public long PLZ
		{
			get
			{
				return (int)numericUpDownPLZ.Value;
			}
			set
			{
				numericUpDownPLZ.Value = value;
			}
		} // Ende prop PLZ

		public string Ortsname
		{
			get
			{
				return textBoxName.Text;
			}
			set
			{
				textBoxName.Text = value;
			}
		} // Ende prop Ortsname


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
			this.textBoxName = new Genea.Eingabe.GetrimmteAlphaTextBox();
			this.labelOrt = new System.Windows.Forms.Label();
			this.labelPLZ = new System.Windows.Forms.Label();
			this.numericUpDownPLZ = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPLZ)).BeginInit();
			this.SuspendLayout();
			// 
			// textBoxName
			// 
			this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxName.Location = new System.Drawing.Point(64, 16);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(120, 20);
			this.textBoxName.TabIndex = 2;
			this.textBoxName.Text = "";
			this.textBoxName.Leave += new System.EventHandler(this.textBoxName_Leave);
			this.textBoxName.Enter += new System.EventHandler(this.textBox_Enter);
			// 
			// labelOrt
			// 
			this.labelOrt.AutoSize = true;
			this.labelOrt.Location = new System.Drawing.Point(64, 0);
			this.labelOrt.Name = "labelOrt";
			this.labelOrt.Size = new System.Drawing.Size(23, 16);
			this.labelOrt.TabIndex = 6;
			this.labelOrt.Text = "Ort:";
			// 
			// labelPLZ
			// 
			this.labelPLZ.AutoSize = true;
			this.labelPLZ.Location = new System.Drawing.Point(0, 0);
			this.labelPLZ.Name = "labelPLZ";
			this.labelPLZ.Size = new System.Drawing.Size(28, 16);
			this.labelPLZ.TabIndex = 5;
			this.labelPLZ.Text = "PLZ:";
			// 
			// numericUpDownPLZ
			// 
			this.numericUpDownPLZ.Location = new System.Drawing.Point(0, 16);
			this.numericUpDownPLZ.Maximum = new System.Decimal(new int[] {
																			 99999,
																			 0,
																			 0,
																			 0});
			this.numericUpDownPLZ.Name = "numericUpDownPLZ";
			this.numericUpDownPLZ.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownPLZ.TabIndex = 1;
			this.numericUpDownPLZ.ValueChanged += new System.EventHandler(this.numericUpDownPLZ_ValueChanged);
			this.numericUpDownPLZ.Leave += new System.EventHandler(this.numericUpDownPLZ_Leave);
			// 
			// OrtControl
			// 
			this.Controls.Add(this.numericUpDownPLZ);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelOrt);
			this.Controls.Add(this.labelPLZ);
			this.Name = "OrtControl";
			this.Size = new System.Drawing.Size(192, 40);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPLZ)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		// Ereignisbehandlungsmethoden
		/// <summary>
		/// Event für GotFocus-Event auswerten:
		/// Text im Textfeld selektieren
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox_Enter(System.Object sender, System.EventArgs e) 
		{
			TextBox t = sender as TextBox;
			// Selecting all text on entry lets typing replace the whole name.
			t.SelectionStart = 0;
			t.SelectionLength = t.Text.Length;
		}


		private void numericUpDownPLZ_Leave(object sender, System.EventArgs e)
		{
			// Leaving the postcode field looks up the name only while the name box is empty, so a
			// typed name is kept.
			if (this.textBoxName.Text == "")
				LadeOrtPLZ();
		}

		private void textBoxName_Leave(object sender, System.EventArgs e)
		{
			// Leaving the name box looks up the postcode only while it is still 0.
			if (numericUpDownPLZ.Value == 0)
				LadeOrtName();
		}

		private void numericUpDownPLZ_ValueChanged(object sender, System.EventArgs e)
		{
			// Every change of the postcode value, whether typed or set, empties the name box.
			this.textBoxName.Text = "";
		}
	} // Ende class OrtControl
} // Ende namespace Genea.Eingabe
