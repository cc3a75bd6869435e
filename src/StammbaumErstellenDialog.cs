/*
 * Collects the start person and sibling options for a family tree. The caller sets ImExporterSet
 * and optionally Person and ElementOptionen before showing the form, then reads Person and
 * ElementOptionen back after OK. Two event handlers keep the controls consistent. OK is enabled
 * only while a known person is selected, and the half-sibling box is usable only while the sibling
 * box is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Genea;
using Genea.Eingabe;
using Genea.Stammbaumerstellung;
using Genea.ImExport;

namespace Genea
{
	/// <summary>
	/// Summary description for StammbaumErstellenDialog.
	/// </summary>
	public class StammbaumErstellenDialog : System.Windows.Forms.Form
	{

		private Genea.Eingabe.PersonAuswahlControl personControlPerson;
		private System.Windows.Forms.CheckBox checkBoxGeschwisterAnzeigen;
		private System.Windows.Forms.GroupBox groupBoxOptionen;
		private System.Windows.Forms.CheckBox checkBoxHalbgeschwisterAnzeigen;
		private System.Windows.Forms.Button buttonOk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private ImExporterSet imExporterSet=null;
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button buttonAbbrechen;

		public StammbaumErstellenDialog()
		{
			InitializeComponent();
		
		}
		
		/// <summary>
		/// Die Person, für die der Stammbaum erstellt werden soll
		/// </summary>
		public Person Person
		{
			get
			{
				return personControlPerson.Person;
			}
			set
			{
				personControlPerson.Person=value;
			}
		}

		public ImExporterSet ImExporterSet
		{
			get
			{
				return imExporterSet;
			}
			set
			{
				imExporterSet=value;
				// Also hands the set to the person picker control, so the dialog and the control
				// always hold the same set.
				personControlPerson.ImExporterSet=value;
			}
		}
		/// <summary>
		/// Die gewählten Optionen fpr den Stammbaum
		/// </summary>
		public StammbaumElementOptionen ElementOptionen
		{
			get
			{
				// Each read builds a new options object from the current checkbox states, so
				// changing the returned object does not affect the dialog.
				return new StammbaumElementOptionen(checkBoxGeschwisterAnzeigen.Checked, checkBoxHalbgeschwisterAnzeigen.Checked);
			}
			set
			{
				// Setting the sibling box first runs checkBoxGeschwisterAnzeigen_CheckedChanged if
				// its state changes, which enables or disables the half-sibling box before it is
				// set below.
				checkBoxGeschwisterAnzeigen.Checked=value.GeschwisterAnzeigen;
				checkBoxHalbgeschwisterAnzeigen.Checked=value.HalbgeschwisterAnzeigen;

			}
		}

		public StammbaumElementOptionen StammbaumElementOptionen
		{
			get
			{
				return null;
			}
			set
			{
				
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

		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.personControlPerson = new Genea.Eingabe.PersonAuswahlControl();
			this.checkBoxGeschwisterAnzeigen = new System.Windows.Forms.CheckBox();
			this.groupBoxOptionen = new System.Windows.Forms.GroupBox();
			this.checkBoxHalbgeschwisterAnzeigen = new System.Windows.Forms.CheckBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonAbbrechen = new System.Windows.Forms.Button();
			this.groupBoxOptionen.SuspendLayout();
			this.SuspendLayout();
			// 
			// personControlPerson
			// 
			this.personControlPerson.Bezeichnung = "Person, für die ein Stammbaum erstellt werden soll:";
			this.personControlPerson.ImExporterSet = null;
			this.personControlPerson.Location = new System.Drawing.Point(8, 16);
			this.personControlPerson.Name = "personControlPerson";
			this.personControlPerson.Person = null;
			this.personControlPerson.Size = new System.Drawing.Size(368, 40);
			this.personControlPerson.SuchFensterTitel = "Person auswählen";
			this.personControlPerson.TabIndex = 1;
			this.personControlPerson.ZeigeUnbekanntePerson = false;
			this.personControlPerson.PersonGeaendert += new System.EventHandler(this.personControlPerson_PersonGeaendert);
			// 
			// checkBoxGeschwisterAnzeigen
			// 
			this.checkBoxGeschwisterAnzeigen.Location = new System.Drawing.Point(8, 16);
			this.checkBoxGeschwisterAnzeigen.Name = "checkBoxGeschwisterAnzeigen";
			this.checkBoxGeschwisterAnzeigen.Size = new System.Drawing.Size(264, 16);
			this.checkBoxGeschwisterAnzeigen.TabIndex = 1;
			this.checkBoxGeschwisterAnzeigen.Text = "Geschwister im Stammbaum anzeigen";
			this.checkBoxGeschwisterAnzeigen.CheckedChanged += new System.EventHandler(this.checkBoxGeschwisterAnzeigen_CheckedChanged);
			// 
			// groupBoxOptionen
			// 
			this.groupBoxOptionen.Controls.Add(this.checkBoxHalbgeschwisterAnzeigen);
			this.groupBoxOptionen.Controls.Add(this.checkBoxGeschwisterAnzeigen);
			this.groupBoxOptionen.Location = new System.Drawing.Point(8, 64);
			this.groupBoxOptionen.Name = "groupBoxOptionen";
			this.groupBoxOptionen.Size = new System.Drawing.Size(280, 64);
			this.groupBoxOptionen.TabIndex = 2;
			this.groupBoxOptionen.TabStop = false;
			this.groupBoxOptionen.Text = "Optionen:";
			// 
			// checkBoxHalbgeschwisterAnzeigen
			// 
			this.checkBoxHalbgeschwisterAnzeigen.Location = new System.Drawing.Point(8, 32);
			this.checkBoxHalbgeschwisterAnzeigen.Name = "checkBoxHalbgeschwisterAnzeigen";
			this.checkBoxHalbgeschwisterAnzeigen.Size = new System.Drawing.Size(264, 24);
			this.checkBoxHalbgeschwisterAnzeigen.TabIndex = 2;
			this.checkBoxHalbgeschwisterAnzeigen.Text = "Halbgeschwister im Stammbaum anzeigen";
			this.checkBoxHalbgeschwisterAnzeigen.Enabled = false;
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Enabled = false;
			this.buttonOk.Location = new System.Drawing.Point(384, 8);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 3;
			this.buttonOk.Text = "OK";
			// 
			// buttonAbbrechen
			// 
			this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAbbrechen.Location = new System.Drawing.Point(384, 40);
			this.buttonAbbrechen.Name = "buttonAbbrechen";
			this.buttonAbbrechen.TabIndex = 4;
			this.buttonAbbrechen.Text = "Abbrechen";
			// 
			// StammbaumErstellenDialog
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonAbbrechen;
			this.ClientSize = new System.Drawing.Size(466, 135);
			this.Controls.Add(this.buttonAbbrechen);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.groupBoxOptionen);
			this.Controls.Add(this.personControlPerson);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StammbaumErstellenDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Stammbaum erstellen";
			this.groupBoxOptionen.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void checkBoxGeschwisterAnzeigen_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking siblings also clears half-siblings, so the UI never reports half-siblings
			// without siblings.
			if (checkBoxGeschwisterAnzeigen.Checked)
				checkBoxHalbgeschwisterAnzeigen.Enabled=true;
			else
			{
				checkBoxHalbgeschwisterAnzeigen.Enabled=false;
				checkBoxHalbgeschwisterAnzeigen.Checked=false;
			}
			
		
		}

		private void personControlPerson_PersonGeaendert(object sender, System.EventArgs e)
		{
			// OK starts disabled and is enabled only when the picker holds a person other than
			// UnbekanntePerson.
			if (personControlPerson.Person!=Genea.Person.UnbekanntePerson)
				buttonOk.Enabled=true;
			else
				buttonOk.Enabled=false;
		}

	}
}
