/*
 * Modal dialog for picking one marriage of a person. Choosing a person in the person control
 * raises PersonGeaendert, which hands that person to the marriage list. Selecting a row enables
 * OK, and after DialogResult.OK the caller reads the choice from Heirat. The button for a new
 * marriage opens the edit dialog, saves the result and refreshes the list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Genea.Eingabe
{
	/// <summary>
	/// Summary description for HeiratsAuswahlDialog.
	/// </summary>
	public class HeiratsAuswahlDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonAbbrechen;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private PersonAuswahlControl personControl;
		private System.Windows.Forms.Button buttonHeiratNeu;
		private HeiratAuswahlControl heiratAuswahlControl;

		public HeiratsAuswahlDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		public HeiratsAuswahlDialog(Person P) : this()
		{
			// The person given here is fixed, and disabling the control stops the user from
			// switching to another person.
			this.personControl.Person = P;
			this.personControl.Enabled = false;
		}

		/// <summary>
		/// The chosen marriage, or null while none is selected.
		/// </summary>
		public Heirat Heirat
		{
			// The count check keeps GewaehlteHeirat from indexing an empty selection.
			get { return heiratAuswahlControl.SelectedItems.Count > 0 ? heiratAuswahlControl.GewaehlteHeirat : null; }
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.personControl = new Genea.Eingabe.PersonAuswahlControl();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonAbbrechen = new System.Windows.Forms.Button();
			this.buttonHeiratNeu = new System.Windows.Forms.Button();
			this.heiratAuswahlControl = new Genea.Eingabe.HeiratAuswahlControl();
			this.SuspendLayout();
			// 
			// personControl
			// 
			this.personControl.Bezeichnung = "Alle Heiraten der folgenden Person anzeigen:";
			this.personControl.Location = new System.Drawing.Point(8, 8);
			this.personControl.Name = "personControl";
			this.personControl.Person = null;
			this.personControl.Size = new System.Drawing.Size(400, 40);
			this.personControl.SuchFensterTitel = "Person auswählen";
			this.personControl.TabIndex = 1;
			this.personControl.ZeigeUnbekanntePerson = false;
			this.personControl.PersonGeaendert += new System.EventHandler(this.personControl_PersonGeaendert);
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Enabled = false;
			this.buttonOk.Location = new System.Drawing.Point(416, 16);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(144, 23);
			this.buttonOk.TabIndex = 3;
			this.buttonOk.Text = "OK";
			// 
			// buttonAbbrechen
			// 
			this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAbbrechen.Location = new System.Drawing.Point(416, 48);
			this.buttonAbbrechen.Name = "buttonAbbrechen";
			this.buttonAbbrechen.Size = new System.Drawing.Size(144, 23);
			this.buttonAbbrechen.TabIndex = 4;
			this.buttonAbbrechen.Text = "Abbrechen";
			// 
			// buttonHeiratNeu
			// 
			this.buttonHeiratNeu.Location = new System.Drawing.Point(416, 88);
			this.buttonHeiratNeu.Name = "buttonHeiratNeu";
			this.buttonHeiratNeu.Size = new System.Drawing.Size(144, 23);
			this.buttonHeiratNeu.TabIndex = 5;
			this.buttonHeiratNeu.Text = "Neue Heirat eingeben...";
			this.buttonHeiratNeu.Click += new System.EventHandler(this.buttonHeiratNeu_Click);
			// 
			// heiratAuswahlControl
			// 
			this.heiratAuswahlControl.Location = new System.Drawing.Point(8, 56);
			this.heiratAuswahlControl.Name = "heiratAuswahlControl";
			this.heiratAuswahlControl.Size = new System.Drawing.Size(392, 192);
			this.heiratAuswahlControl.TabIndex = 2;
			this.heiratAuswahlControl.View = System.Windows.Forms.View.Details;
			this.heiratAuswahlControl.SelectedIndexChanged += new System.EventHandler(this.heiratAuswahlControl_SelectedIndexChanged);
			// 
			// HeiratsAuswahlDialog
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonAbbrechen;
			this.ClientSize = new System.Drawing.Size(570, 255);
			this.Controls.Add(this.heiratAuswahlControl);
			this.Controls.Add(this.buttonHeiratNeu);
			this.Controls.Add(this.buttonAbbrechen);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.personControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HeiratsAuswahlDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Heirat auswählen";
			this.ResumeLayout(false);
		}
		#endregion

		private void personControl_PersonGeaendert(object sender, System.EventArgs e)
		{
			// A null person is ignored by the list's setter, so the rows of the previous person
			// would remain.
			this.heiratAuswahlControl.Person = this.personControl.Person;
		}

		private void buttonHeiratNeu_Click(object sender, System.EventArgs e)
		{
			// The new marriage is entered for the person currently chosen in the person control
			// and saved at once; the list then shows it.
			Person person = this.personControl.Person;
			HeiratsDatenBearbeitenDialog h = new HeiratsDatenBearbeitenDialog(person);
			// The edit dialog and the new marriage share the person's ImExporterSet.
			h.ImExporterSet = person.ImExporterSet;
			if(h.ShowDialog() == DialogResult.OK) 
			{
				Heirat heirat = new Heirat();
				heirat.ImExporterSet = person.ImExporterSet;
				// Copies the data entered in the dialog into the new marriage before it is saved.
				h.HeiratUebernehmen(heirat);
				heirat.Speichern();
				// Heiraten is reset, and the person is then reassigned so the list clears and
				// refills from person.Heiraten, including the saved marriage.
				person.Heiraten = null;
				this.heiratAuswahlControl.Person = person;
			}
		}

		private void heiratAuswahlControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// OK is usable only while a marriage is selected.
			this.buttonOk.Enabled = this.heiratAuswahlControl.SelectedItems.Count > 0;
		}
	}
}
