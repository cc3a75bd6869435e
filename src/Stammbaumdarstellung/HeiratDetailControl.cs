/*
 * Read-only user control showing one Heirat: bride, groom, each one's surname after the marriage,
 * and the date. Setting the Heirat property copies these into read-only text boxes and keeps the
 * two persons in their boxes' Tag. InitializeComponent must run first, as the constructor does, or
 * the boxes are still null. Dispose frees the designer's components, then the base control.
 */
namespace Genea.Stammbaumdarstellung
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    
	/// <summary>
	/// Zeigt read-only-Informationen ueber eine Heirat an.
	/// </summary>
	public class HeiratDetailControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelBraut;
		private System.Windows.Forms.Label labelBraeutigam;
		private System.Windows.Forms.Label labelNachnameNachHochzeitBraut;
		private System.Windows.Forms.Label labelNachnameNachHochzeitBraeutigam;
		private System.Windows.Forms.Label labelDatum;
		private System.Windows.Forms.TextBox textBoxBraeutigam;
		private System.Windows.Forms.TextBox textBoxDatum;
		private System.Windows.Forms.TextBox textBoxBraut;
		private System.Windows.Forms.TextBox textBoxNachnameNachHeiratBraeutigam;
		private System.Windows.Forms.TextBox textBoxNachnameNachHeiratBraut;

		/// <summary>
		/// Last non-null Heirat that was set; null until the setter has run once.
		/// </summary>
		private Heirat heirat;
		private System.ComponentModel.Container components = null;

		public HeiratDetailControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		/// <summary>
		/// Setzt das Heiratsobjekt, welches im Control angezeigt werden soll.
		/// Bei get gibt es das letzte gesetzte Heiratsobjekt zurück.
		/// </summary>
		public Heirat Heirat
		{
			get
			{
				return heirat;
			}

			// A null value is ignored, as in PersonDetailControl; otherwise Braut, Braeutigam and
			// Datum must all be set. The person objects are kept in Tag so callers can get them
			// back from the text boxes.
			set
			{
				if (value == null) return;
				heirat = value;
				textBoxBraut.Tag = value.Braut;
				textBoxBraut.Text = value.Braut.ToString();
				textBoxBraeutigam.Tag = value.Braeutigam;
				textBoxBraeutigam.Text = value.Braeutigam.ToString();
				textBoxNachnameNachHeiratBraut.Text = value.NachnameNachHeiratBraut;
				textBoxNachnameNachHeiratBraeutigam.Text = value.NachnameNachHeiratBraeutigam;
				textBoxDatum.Text = value.Datum.ToString();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Lays out five label and text box pairs in one column. The labels sit at y 8, 56, 104,
		/// 152 and 200, with each box 16 pixels below its label. The boxes are anchored left and
		/// right, so they widen with the control.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelBraut = new System.Windows.Forms.Label();
			this.labelBraeutigam = new System.Windows.Forms.Label();
			this.labelNachnameNachHochzeitBraut = new System.Windows.Forms.Label();
			this.labelNachnameNachHochzeitBraeutigam = new System.Windows.Forms.Label();
			this.labelDatum = new System.Windows.Forms.Label();
			this.textBoxBraeutigam = new System.Windows.Forms.TextBox();
			this.textBoxNachnameNachHeiratBraeutigam = new System.Windows.Forms.TextBox();
			this.textBoxDatum = new System.Windows.Forms.TextBox();
			this.textBoxNachnameNachHeiratBraut = new System.Windows.Forms.TextBox();
			this.textBoxBraut = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// labelBraut
			// 
			this.labelBraut.AutoSize = true;
			this.labelBraut.Location = new System.Drawing.Point(8, 8);
			this.labelBraut.Name = "labelBraut";
			this.labelBraut.Size = new System.Drawing.Size(34, 16);
			this.labelBraut.TabIndex = 0;
			this.labelBraut.Text = "Braut:";
			// 
			// labelBraeutigam
			// 
			this.labelBraeutigam.AutoSize = true;
			this.labelBraeutigam.Location = new System.Drawing.Point(8, 56);
			this.labelBraeutigam.Name = "labelBraeutigam";
			this.labelBraeutigam.Size = new System.Drawing.Size(59, 16);
			this.labelBraeutigam.TabIndex = 1;
			this.labelBraeutigam.Text = "Bräutigam:";
			// 
			// labelNachnameNachHochzeitBraut
			// 
			this.labelNachnameNachHochzeitBraut.AutoSize = true;
			this.labelNachnameNachHochzeitBraut.Location = new System.Drawing.Point(8, 104);
			this.labelNachnameNachHochzeitBraut.Name = "labelNachnameNachHochzeitBraut";
			this.labelNachnameNachHochzeitBraut.Size = new System.Drawing.Size(126, 16);
			this.labelNachnameNachHochzeitBraut.TabIndex = 2;
			this.labelNachnameNachHochzeitBraut.Text = "Neuer Nachname Braut:";
			// 
			// labelNachnameNachHochzeitBraeutigam
			// 
			this.labelNachnameNachHochzeitBraeutigam.AutoSize = true;
			this.labelNachnameNachHochzeitBraeutigam.Location = new System.Drawing.Point(8, 152);
			this.labelNachnameNachHochzeitBraeutigam.Name = "labelNachnameNachHochzeitBraeutigam";
			this.labelNachnameNachHochzeitBraeutigam.Size = new System.Drawing.Size(151, 16);
			this.labelNachnameNachHochzeitBraeutigam.TabIndex = 3;
			this.labelNachnameNachHochzeitBraeutigam.Text = "Neuer Nachname Bräutigam:";
			// 
			// labelDatum
			// 
			this.labelDatum.AutoSize = true;
			this.labelDatum.Location = new System.Drawing.Point(8, 200);
			this.labelDatum.Name = "labelDatum";
			this.labelDatum.Size = new System.Drawing.Size(41, 16);
			this.labelDatum.TabIndex = 4;
			this.labelDatum.Text = "Datum:";
			// 
			// textBoxBraeutigam
			// 
			this.textBoxBraeutigam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxBraeutigam.Location = new System.Drawing.Point(8, 72);
			this.textBoxBraeutigam.Name = "textBoxBraeutigam";
			this.textBoxBraeutigam.ReadOnly = true;
			this.textBoxBraeutigam.Size = new System.Drawing.Size(216, 20);
			this.textBoxBraeutigam.TabIndex = 5;
			this.textBoxBraeutigam.Text = "";
			// 
			// textBoxNachnameNachHeiratBraeutigam
			// 
			this.textBoxNachnameNachHeiratBraeutigam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNachnameNachHeiratBraeutigam.Location = new System.Drawing.Point(8, 168);
			this.textBoxNachnameNachHeiratBraeutigam.Name = "textBoxNachnameNachHeiratBraeutigam";
			this.textBoxNachnameNachHeiratBraeutigam.ReadOnly = true;
			this.textBoxNachnameNachHeiratBraeutigam.Size = new System.Drawing.Size(216, 20);
			this.textBoxNachnameNachHeiratBraeutigam.TabIndex = 6;
			this.textBoxNachnameNachHeiratBraeutigam.Text = "";
			// 
			// textBoxDatum
			// 
			this.textBoxDatum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDatum.Location = new System.Drawing.Point(8, 216);
			this.textBoxDatum.Name = "textBoxDatum";
			this.textBoxDatum.ReadOnly = true;
			this.textBoxDatum.Size = new System.Drawing.Size(216, 20);
			this.textBoxDatum.TabIndex = 7;
			this.textBoxDatum.Text = "";
			// 
			// textBoxNachnameNachHeiratBraut
			// 
			this.textBoxNachnameNachHeiratBraut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNachnameNachHeiratBraut.Location = new System.Drawing.Point(8, 120);
			this.textBoxNachnameNachHeiratBraut.Name = "textBoxNachnameNachHeiratBraut";
			this.textBoxNachnameNachHeiratBraut.ReadOnly = true;
			this.textBoxNachnameNachHeiratBraut.Size = new System.Drawing.Size(216, 20);
			this.textBoxNachnameNachHeiratBraut.TabIndex = 8;
			this.textBoxNachnameNachHeiratBraut.Text = "";
			// 
			// textBoxBraut
			// 
			this.textBoxBraut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxBraut.Location = new System.Drawing.Point(8, 24);
			this.textBoxBraut.Name = "textBoxBraut";
			this.textBoxBraut.ReadOnly = true;
			this.textBoxBraut.Size = new System.Drawing.Size(216, 20);
			this.textBoxBraut.TabIndex = 9;
			this.textBoxBraut.Text = "";
			// 
			// HeiratDetailControl
			// 
			this.Controls.Add(this.textBoxBraut);
			this.Controls.Add(this.textBoxNachnameNachHeiratBraut);
			this.Controls.Add(this.textBoxDatum);
			this.Controls.Add(this.textBoxNachnameNachHeiratBraeutigam);
			this.Controls.Add(this.textBoxBraeutigam);
			this.Controls.Add(this.labelDatum);
			this.Controls.Add(this.labelNachnameNachHochzeitBraeutigam);
			this.Controls.Add(this.labelNachnameNachHochzeitBraut);
			this.Controls.Add(this.labelBraeutigam);
			this.Controls.Add(this.labelBraut);
			this.Name = "HeiratDetailControl";
			this.Size = new System.Drawing.Size(232, 248);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
