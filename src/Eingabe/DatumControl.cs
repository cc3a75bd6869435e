/*
 * Edits a Datum through three spinners for day, month and year beside a caption label, and reports
 * changes through the DatumGeaendert event. The Datum setter copies the parts into the spinners
 * and then raises the event; the getter rebuilds a Datum from them on each read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Genea.Eingabe
{
	/// <summary>
	/// Summary description for DatumControl.
	/// </summary>
	public class DatumControl: System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelBeschriftung;
		private System.Windows.Forms.NumericUpDown numericUpDownTag;
		private System.Windows.Forms.NumericUpDown numericUpDownMonat;
		private System.Windows.Forms.NumericUpDown numericUpDownJahr;
		/// <summary>
		/// Backing delegate for DatumGeaendert; the explicit add/remove accessors keep subscribers
		/// here so the class can test it for null and invoke it itself.
		/// </summary>
		private EventHandler eventHandlerDatumGeaendert;

		public event EventHandler DatumGeaendert
		{
			add
			{
				eventHandlerDatumGeaendert += value;
			}
			remove
			{
				eventHandlerDatumGeaendert -= value;
			}
		}



		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DatumControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		// Die Beschriftung des Controls
		public string Bechriftung
		{
			get{ return this.labelBeschriftung.Text; }
			set{ this.labelBeschriftung.Text = value; }
		}

		// Das Datum des Controls
		public Datum Datum
		{
			get
			{
				// Each part is read from its spinner. Tag ranges 0..31, Monat 0..12 and Jahr
				// 0..3000, so a zero part can reach Datum; all three at 0 give the shared
				// UnbekanntesDatum.
				if (this.numericUpDownTag.Value == 0 && this.numericUpDownMonat.Value == 0 && this.numericUpDownJahr.Value == 0)
					return Datum.UnbekanntesDatum;
				// For example, spinners at 0, 5 and 1850 yield new Datum(0, 5, 1850) rather than
				// UnbekanntesDatum.
				return new Datum(
					(int) this.numericUpDownTag.Value,
					(int) this.numericUpDownMonat.Value,
					(int) this.numericUpDownJahr.Value);
			}

			set
			{
				// NumericUpDown throws ArgumentOutOfRangeException for values outside 0 and its
				// Maximum, e.g. Jahr 3050; a throw after Tag or Monat is assigned leaves the
				// control partly updated and raises no event.
				if (value != null)
				{
					this.numericUpDownTag.Value = value.Tag;
					this.numericUpDownMonat.Value = value.Monat;
					this.numericUpDownJahr.Value = value.Jahr;
				}
				else
				{
					// This calls the setter again with UnbekanntesDatum. That inner call already
					// raises DatumGeaendert, so this one returns without raising it again.
					this.Datum = Datum.UnbekanntesDatum;
					return;
				}

				// Event feuern
				if (eventHandlerDatumGeaendert != null)
				{
					// Raised only after all three spinners hold the new parts, so handlers reading
					// Datum see the whole new date.
					eventHandlerDatumGeaendert(this, new EventArgs());
				}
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
			this.labelBeschriftung = new System.Windows.Forms.Label();
			this.numericUpDownTag = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMonat = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownJahr = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownJahr)).BeginInit();
			this.SuspendLayout();
			// 
			// labelBeschriftung
			// 
			this.labelBeschriftung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelBeschriftung.Location = new System.Drawing.Point(0, 0);
			this.labelBeschriftung.Name = "labelBeschriftung";
			this.labelBeschriftung.Size = new System.Drawing.Size(88, 16);
			this.labelBeschriftung.TabIndex = 9;
			this.labelBeschriftung.Text = "Beschriftung:";
			this.labelBeschriftung.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numericUpDownTag
			// 
			this.numericUpDownTag.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.numericUpDownTag.Location = new System.Drawing.Point(104, 0);
			this.numericUpDownTag.Maximum = new System.Decimal(new int[] {
																			 31,
																			 0,
																			 0,
																			 0});
			this.numericUpDownTag.Name = "numericUpDownTag";
			this.numericUpDownTag.Size = new System.Drawing.Size(48, 20);
			this.numericUpDownTag.TabIndex = 1;
			// 
			// numericUpDownMonat
			// 
			this.numericUpDownMonat.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.numericUpDownMonat.Location = new System.Drawing.Point(160, 0);
			this.numericUpDownMonat.Maximum = new System.Decimal(new int[] {
																			   12,
																			   0,
																			   0,
																			   0});
			this.numericUpDownMonat.Name = "numericUpDownMonat";
			this.numericUpDownMonat.Size = new System.Drawing.Size(48, 20);
			this.numericUpDownMonat.TabIndex = 2;
			// 
			// numericUpDownJahr
			// 
			this.numericUpDownJahr.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.numericUpDownJahr.Location = new System.Drawing.Point(216, 0);
			this.numericUpDownJahr.Maximum = new System.Decimal(new int[] {
																			 3000,
																			 0,
																			 0,
																			 0});
			this.numericUpDownJahr.Name = "numericUpDownJahr";
			this.numericUpDownJahr.Size = new System.Drawing.Size(48, 20);
			this.numericUpDownJahr.TabIndex = 3;
			// 
			// DatumControl
			// 
			this.Controls.Add(this.numericUpDownJahr);
			this.Controls.Add(this.numericUpDownMonat);
			this.Controls.Add(this.numericUpDownTag);
			this.Controls.Add(this.labelBeschriftung);
			this.Name = "DatumControl";
			this.Size = new System.Drawing.Size(272, 24);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownJahr)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		// Das Event DatumGeaendert neu feuern
		private void textBoxDatum_TextChanged( object sender, EventArgs e )
		{
			this.eventHandlerDatumGeaendert( this, new EventArgs() );
		}
	}
}
