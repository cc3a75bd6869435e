/*
 * Modal form for entering or editing a person's death date, occupation and place of residence. The
 * person, date, occupation and address properties read and write the child controls directly, so
 * they always show what is currently on screen. The OK and cancel buttons set the dialog result,
 * so callers read these properties after ShowDialog returns OK. Choosing a known person fills the
 * occupation and address from that person, overwriting what was typed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Genea.Eingabe
{
	/// <summary>
	/// Zur Anzeige der Personen- und Sterbedaten
	/// </summary>
	public class SterbedatenBearbeitenDialog : System.Windows.Forms.Form
	{
		#region Members
		private System.Windows.Forms.Label labelJahr;
		private System.Windows.Forms.Label labelMonat;
		private System.Windows.Forms.Label labelTag;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonAbbrechen;
		private DatumControl datumControlTod;
		private System.Windows.Forms.Label labelBeruf;
		private GetrimmteAlphaTextBox textBoxBeruf;
		private PersonAuswahlControl personControlPerson;
		private System.Windows.Forms.GroupBox groupBoxPersonendaten;
		private System.Windows.Forms.GroupBox groupBoxWohnort;
		private AdressControl adressControlWohnort;

		private Genea.ImExport.ImExporterSet imExporterSet;
		#endregion Members

		#region Constructors and Finalizers
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Entry mode: the captions invite saving and moving on to the next record.
		/// </summary>
		public SterbedatenBearbeitenDialog()
		{
			InitializeComponent();
			this.buttonOk.Text = "Speichern und Weiter";
			this.Text = "Sterbedaten eingeben";
		}


		/// <summary>
		/// Edit mode: this() runs first, so these captions replace the entry-mode texts. P must not
		/// be null, because its Sterbedatum is read.
		/// </summary>
		public SterbedatenBearbeitenDialog(Person P):this()
		{
			this.buttonOk.Text = "Änderungen speichern";
			this.Text = "Sterbedaten bearbeiten";
			this.Person = P;
			this.Sterbedatum = P.Sterbedatum;
		}
		#endregion Constructors and Finalizers

		#region Properties
		/// <summary>
		/// The setter passes the set to the person picker and gives the address control its place
		/// importer. It reads value.OrtImporter, so null cannot be assigned here.
		/// </summary>
		public Genea.ImExport.ImExporterSet ImExporterSet
		{
			get
			{
				return imExporterSet;
			}
			set
			{
				imExporterSet = value;

				this.personControlPerson.ImExporterSet = value;
				this.adressControlWohnort.OrtImporter = value.OrtImporter;
			}
		}

		/// <summary>
		/// Holds no field of its own: the value is whatever the person picker currently shows.
		/// </summary>
		public Person Person
		{
			get
			{
				return this.personControlPerson.Person;
			}
			set
			{
				this.personControlPerson.Person = value;
			}
		}

		public Datum Sterbedatum
		{
			get
			{
				return this.datumControlTod.Datum;
			}
			set
			{
				this.datumControlTod.Datum = value;
			}
		}

		public string Beruf
		{
			get
			{
				return this.textBoxBeruf.Text;
			}
			set
			{
				this.textBoxBeruf.Text = value;
			}
		}

		public Adresse Wohnadresse
		{
			get
			{
				return this.adressControlWohnort.Adresse;
			}
			set
			{
				this.adressControlWohnort.Adresse = value;
			}
		}
		#endregion Properties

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelJahr = new System.Windows.Forms.Label();
			this.labelMonat = new System.Windows.Forms.Label();
			this.labelTag = new System.Windows.Forms.Label();
			this.personControlPerson = new Genea.Eingabe.PersonAuswahlControl();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonAbbrechen = new System.Windows.Forms.Button();
			this.datumControlTod = new DatumControl();
			this.labelBeruf = new System.Windows.Forms.Label();
			this.textBoxBeruf = new GetrimmteAlphaTextBox();
			this.groupBoxPersonendaten = new System.Windows.Forms.GroupBox();
			this.groupBoxWohnort = new System.Windows.Forms.GroupBox();
			this.adressControlWohnort = new Genea.Eingabe.AdressControl();
			this.groupBoxPersonendaten.SuspendLayout();
			this.groupBoxWohnort.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelJahr
			// 
			this.labelJahr.AutoSize = true;
			this.labelJahr.Location = new System.Drawing.Point(208, 88);
			this.labelJahr.Name = "labelJahr";
			this.labelJahr.Size = new System.Drawing.Size(26, 16);
			this.labelJahr.TabIndex = 29;
			this.labelJahr.Text = "Jahr";
			// 
			// labelMonat
			// 
			this.labelMonat.AutoSize = true;
			this.labelMonat.Location = new System.Drawing.Point(152, 88);
			this.labelMonat.Name = "labelMonat";
			this.labelMonat.Size = new System.Drawing.Size(36, 16);
			this.labelMonat.TabIndex = 30;
			this.labelMonat.Text = "Monat";
			// 
			// labelTag
			// 
			this.labelTag.AutoSize = true;
			this.labelTag.Location = new System.Drawing.Point(96, 88);
			this.labelTag.Name = "labelTag";
			this.labelTag.Size = new System.Drawing.Size(24, 16);
			this.labelTag.TabIndex = 31;
			this.labelTag.Text = "Tag";
			// 
			// personControlPerson
			// 
			this.personControlPerson.Bezeichnung = "Person:";
			this.personControlPerson.Location = new System.Drawing.Point(8, 24);
			this.personControlPerson.Name = "personControlPerson";
			this.personControlPerson.Person = null;
			this.personControlPerson.Size = new System.Drawing.Size(456, 40);
			this.personControlPerson.SuchFensterTitel = "Person auswählen";
			this.personControlPerson.TabIndex = 1;
			this.personControlPerson.ZeigeUnbekanntePerson = true;
			this.personControlPerson.PersonGeaendert += new System.EventHandler(this.personControlPerson_PersonGeaendert);
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(488, 16);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(144, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			// 
			// buttonAbbrechen
			// 
			this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAbbrechen.Location = new System.Drawing.Point(488, 48);
			this.buttonAbbrechen.Name = "buttonAbbrechen";
			this.buttonAbbrechen.Size = new System.Drawing.Size(142, 23);
			this.buttonAbbrechen.TabIndex = 3;
			this.buttonAbbrechen.Text = "Abbrechen";
			// 
			// datumControlTod
			// 
			this.datumControlTod.Bechriftung = "Sterbedatum:";
			this.datumControlTod.Location = new System.Drawing.Point(8, 104);
			this.datumControlTod.Name = "datumControlTod";
			this.datumControlTod.Size = new System.Drawing.Size(256, 24);
			this.datumControlTod.TabIndex = 2;
			// 
			// labelBeruf
			// 
			this.labelBeruf.AutoSize = true;
			this.labelBeruf.Location = new System.Drawing.Point(8, 136);
			this.labelBeruf.Name = "labelBeruf";
			this.labelBeruf.Size = new System.Drawing.Size(34, 16);
			this.labelBeruf.TabIndex = 41;
			this.labelBeruf.Text = "Beruf:";
			// 
			// textBoxBeruf
			// 
			this.textBoxBeruf.Location = new System.Drawing.Point(8, 152);
			this.textBoxBeruf.Name = "textBoxBeruf";
			this.textBoxBeruf.Size = new System.Drawing.Size(240, 20);
			this.textBoxBeruf.TabIndex = 3;
			this.textBoxBeruf.Text = "";
			// 
			// groupBoxPersonendaten
			// 
			this.groupBoxPersonendaten.Controls.Add(this.personControlPerson);
			this.groupBoxPersonendaten.Controls.Add(this.labelBeruf);
			this.groupBoxPersonendaten.Controls.Add(this.textBoxBeruf);
			this.groupBoxPersonendaten.Controls.Add(this.labelMonat);
			this.groupBoxPersonendaten.Controls.Add(this.labelTag);
			this.groupBoxPersonendaten.Controls.Add(this.labelJahr);
			this.groupBoxPersonendaten.Controls.Add(this.datumControlTod);
			this.groupBoxPersonendaten.Controls.Add(this.groupBoxWohnort);
			this.groupBoxPersonendaten.Location = new System.Drawing.Point(8, 8);
			this.groupBoxPersonendaten.Name = "groupBoxPersonendaten";
			this.groupBoxPersonendaten.Size = new System.Drawing.Size(472, 208);
			this.groupBoxPersonendaten.TabIndex = 1;
			this.groupBoxPersonendaten.TabStop = false;
			this.groupBoxPersonendaten.Text = "Personendaten:";
			// 
			// groupBoxWohnort
			// 
			this.groupBoxWohnort.Controls.Add(this.adressControlWohnort);
			this.groupBoxWohnort.Location = new System.Drawing.Point(264, 72);
			this.groupBoxWohnort.Name = "groupBoxWohnort";
			this.groupBoxWohnort.Size = new System.Drawing.Size(200, 128);
			this.groupBoxWohnort.TabIndex = 4;
			this.groupBoxWohnort.TabStop = false;
			this.groupBoxWohnort.Text = "Wohnort:";
			// 
			// adressControlWohnort
			// 
			this.adressControlWohnort.Anschrift = "";
			this.adressControlWohnort.Location = new System.Drawing.Point(8, 16);
			this.adressControlWohnort.Name = "adressControlWohnort";
			this.adressControlWohnort.Ortsname = "";
			this.adressControlWohnort.PLZ = ((long)(0));
			this.adressControlWohnort.Size = new System.Drawing.Size(184, 104);
			this.adressControlWohnort.TabIndex = 1;
			// 
			// SterbedatenBearbeitenDialog
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonAbbrechen;
			this.ClientSize = new System.Drawing.Size(642, 223);
			this.Controls.Add(this.groupBoxPersonendaten);
			this.Controls.Add(this.buttonAbbrechen);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SterbedatenBearbeitenDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sterbedaten (eingeben | bearbeiten):";
			this.groupBoxPersonendaten.ResumeLayout(false);
			this.groupBoxWohnort.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Falls der Benutzer die Person im PersonenAuswahlControl ändert, werden auch 
		/// die Standardwerte geändert, die sich aus der Person ergeben
		/// </summary>
		private void personControlPerson_PersonGeaendert(object sender, System.EventArgs e)
		{
			// Selecting the unknown person leaves occupation and address untouched. Any other
			// choice overwrites both fields with that person's stored values, discarding the
			// user's entries.
			if ( this.personControlPerson.Person != Person.UnbekanntePerson )
			{
				Person p = personControlPerson.Person;

				this.adressControlWohnort.Adresse = p.Wohnadresse;

				this.textBoxBeruf.Text = p.Beruf;
			}
		}
	}
}
