/*
 * Dialog that enters or edits a person's birth and baptism data: first and last name, birth and
 * baptism dates, sex, birth place and both parents. The parameterless constructor opens it empty
 * for entry; the Person constructor chains to it, loads every field from P and keeps P for the
 * Person property. Each data property forwards to one child control, and the two buttons set
 * DialogResult OK or Cancel. ImExporterSet hands the importers to the parent pickers and the
 * birth-place control, and choosing a parent passes the child's surname and the matching sex to
 * that picker.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Genea.ImExport;

namespace Genea.Eingabe
{
	/// <summary>
	/// Zusammenfassende Beschreibung für GeburtsdatenBearbeitenDialog.
	/// </summary>
	public class GeburtsdatenBearbeitenDialog: System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelNachname;
		private System.Windows.Forms.Label labelVorname;
		private Genea.Eingabe.NameTextBox textBoxTaeuflingNachname;
		private Genea.Eingabe.NameTextBox textBoxTaeuflingVorname;
		private System.Windows.Forms.Label labelTag;
		private System.Windows.Forms.Label labelMonat;
		private System.Windows.Forms.Label labelJahr;
		private System.Windows.Forms.GroupBox groupBoxTaeufling;
		private System.Windows.Forms.Label labelGeschlecht;
		private System.Windows.Forms.GroupBox groupBoxEltern;
		private System.Windows.Forms.Button buttonOk;
		private Genea.Eingabe.PersonAuswahlControl personControlMutter;
		private Genea.Eingabe.PersonAuswahlControl personControlVater;
		private System.Windows.Forms.GroupBox groupBoxGeburtsort;
		private Genea.Eingabe.DatumControl datumControlTaufe;
		private Genea.Eingabe.DatumControl datumControlGeburt;
		private System.Windows.Forms.Button buttonAbbrechen;
		private Genea.Eingabe.AdressControl adressControlGeburtsort;
		private Genea.Eingabe.GeschlechtControl geschlechtControl;
		private System.Windows.Forms.GroupBox groupBoxGeburt;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private ImExporterSet imExporterSet;
		/// <summary>
		/// Stays null when the parameterless constructor is used; only the Person constructor sets
		/// it.
		/// </summary>
		private Person person;

		public GeburtsdatenBearbeitenDialog()
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
			//
			InitializeComponent();

			this.buttonOk.Text = "Speichern und Weiter";

			this.Text = "Geburts- /Taufdaten eingeben";
		}

		/// <summary>
		/// this() runs InitializeComponent and sets the entry-mode texts first, and the next two
		/// lines overwrite those texts; P must not be null because its members are read without a
		/// check.
		/// </summary>
		public GeburtsdatenBearbeitenDialog( Person P ) : this()
		{
			this.buttonOk.Text = "Änderungen speichern";

			this.Text = "Geburts- /Taufdaten bearbeiten";

			person = P; 
			this.Vorname = P.Vorname;
			this.Nachname = P.NachnameBeiGeburt;
			this.Vater = P.Vater;
			this.Mutter = P.Mutter;
			this.Geburtsadresse = P.Geburtsadresse;
			// DatumControl's setter turns a null date from P into Datum.UnbekanntesDatum and also
			// raises its DatumGeaendert event.
			this.Geburtsdatum = P.Geburtsdatum;
			this.Taufdatum = P.Taufdatum;
			this.Geschlecht = P.Geschlecht;
		}

		// Die ImExporter, die genutzt werden, um bestehende Datensätze zu öffnen
		public ImExporterSet ImExporterSet
		{
			get{ return imExporterSet; }
			set
			{
				imExporterSet = value;
				personControlVater.ImExporterSet = value;
				personControlMutter.ImExporterSet = value;
				// value must not be null: this line reads value.OrtImporter after the field and
				// both parent controls have already taken the new value.
				adressControlGeburtsort.OrtImporter = value.OrtImporter;
			}
		}

		// Die bearbeitete Person (null, wenn der Dialog zur Eingabe geöffnet wurde)
		public Person Person
		{
			get { return person; }
		}

		public string Vorname
		{
			get{ return textBoxTaeuflingVorname.Text; }
			set { textBoxTaeuflingVorname.Text = value; }
		}

		public string Nachname
		{
			get{ return textBoxTaeuflingNachname.Text; }
			set { textBoxTaeuflingNachname.Text = value; }
		}

		public Person Vater
		{
			get{ return personControlVater.Person; }
			set { personControlVater.Person = value; }
		}

		public Person Mutter
		{
			get{ return personControlMutter.Person; }
			set { personControlMutter.Person = value; }
		}

		public Adresse Geburtsadresse
		{
			get{ return adressControlGeburtsort.Adresse; }
			set { adressControlGeburtsort.Adresse = value; }
		}

		public Datum Geburtsdatum
		{
			get{ return datumControlGeburt.Datum; }
			set { datumControlGeburt.Datum = value; }
		}

		public Datum Taufdatum
		{
			get{ return datumControlTaufe.Datum; }
			set { datumControlTaufe.Datum = value; }
		}

		public Geschlecht Geschlecht
		{
			// The setter leaves the current choice in place when value is not one of the three
			// entries of GeschlechtControl.
			get{ return geschlechtControl.GewaehltesGeschlecht; }
			set { geschlechtControl.GewaehltesGeschlecht = value; }
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
            this.labelNachname = new System.Windows.Forms.Label();
            this.textBoxTaeuflingNachname = new Genea.Eingabe.NameTextBox();
            this.labelVorname = new System.Windows.Forms.Label();
            this.textBoxTaeuflingVorname = new Genea.Eingabe.NameTextBox();
            this.labelTag = new System.Windows.Forms.Label();
            this.labelMonat = new System.Windows.Forms.Label();
            this.labelJahr = new System.Windows.Forms.Label();
            this.groupBoxTaeufling = new System.Windows.Forms.GroupBox();
            this.groupBoxGeburtsort = new System.Windows.Forms.GroupBox();
            this.adressControlGeburtsort = new Genea.Eingabe.AdressControl();
            this.groupBoxGeburt = new System.Windows.Forms.GroupBox();
            this.geschlechtControl = new Genea.Eingabe.GeschlechtControl();
            this.datumControlGeburt = new Genea.Eingabe.DatumControl();
            this.datumControlTaufe = new Genea.Eingabe.DatumControl();
            this.labelGeschlecht = new System.Windows.Forms.Label();
            this.groupBoxEltern = new System.Windows.Forms.GroupBox();
            this.personControlVater = new Genea.Eingabe.PersonAuswahlControl();
            this.personControlMutter = new Genea.Eingabe.PersonAuswahlControl();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.groupBoxTaeufling.SuspendLayout();
            this.groupBoxGeburtsort.SuspendLayout();
            this.groupBoxGeburt.SuspendLayout();
            this.groupBoxEltern.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNachname
            // 
            this.labelNachname.AutoSize = true;
            this.labelNachname.Location = new System.Drawing.Point(272, 24);
            this.labelNachname.Name = "labelNachname";
            this.labelNachname.Size = new System.Drawing.Size(62, 16);
            this.labelNachname.TabIndex = 3;
            this.labelNachname.Text = "Nachname:";
            // 
            // textBoxTaeuflingNachname
            // 
            this.textBoxTaeuflingNachname.Location = new System.Drawing.Point(272, 40);
            this.textBoxTaeuflingNachname.Name = "textBoxTaeuflingNachname";
            this.textBoxTaeuflingNachname.Size = new System.Drawing.Size(224, 20);
            this.textBoxTaeuflingNachname.TabIndex = 2;
            this.textBoxTaeuflingNachname.Text = "";
            this.textBoxTaeuflingNachname.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // labelVorname
            // 
            this.labelVorname.AutoSize = true;
            this.labelVorname.Location = new System.Drawing.Point(8, 24);
            this.labelVorname.Name = "labelVorname";
            this.labelVorname.Size = new System.Drawing.Size(53, 16);
            this.labelVorname.TabIndex = 5;
            this.labelVorname.Text = "Vorname:";
            // 
            // textBoxTaeuflingVorname
            // 
            this.textBoxTaeuflingVorname.Location = new System.Drawing.Point(8, 40);
            this.textBoxTaeuflingVorname.Name = "textBoxTaeuflingVorname";
            this.textBoxTaeuflingVorname.Size = new System.Drawing.Size(248, 20);
            this.textBoxTaeuflingVorname.TabIndex = 1;
            this.textBoxTaeuflingVorname.Text = "";
            this.textBoxTaeuflingVorname.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // labelTag
            // 
            this.labelTag.AutoSize = true;
            this.labelTag.Location = new System.Drawing.Point(120, 80);
            this.labelTag.Name = "labelTag";
            this.labelTag.Size = new System.Drawing.Size(24, 16);
            this.labelTag.TabIndex = 34;
            this.labelTag.Text = "Tag";
            // 
            // labelMonat
            // 
            this.labelMonat.AutoSize = true;
            this.labelMonat.Location = new System.Drawing.Point(176, 80);
            this.labelMonat.Name = "labelMonat";
            this.labelMonat.Size = new System.Drawing.Size(36, 16);
            this.labelMonat.TabIndex = 33;
            this.labelMonat.Text = "Monat";
            // 
            // labelJahr
            // 
            this.labelJahr.AutoSize = true;
            this.labelJahr.Location = new System.Drawing.Point(232, 80);
            this.labelJahr.Name = "labelJahr";
            this.labelJahr.Size = new System.Drawing.Size(26, 16);
            this.labelJahr.TabIndex = 32;
            this.labelJahr.Text = "Jahr";
            // 
            // groupBoxTaeufling
            // 
            this.groupBoxTaeufling.Controls.Add(this.groupBoxGeburtsort);
            this.groupBoxTaeufling.Controls.Add(this.textBoxTaeuflingNachname);
            this.groupBoxTaeufling.Controls.Add(this.labelVorname);
            this.groupBoxTaeufling.Controls.Add(this.labelNachname);
            this.groupBoxTaeufling.Controls.Add(this.textBoxTaeuflingVorname);
            this.groupBoxTaeufling.Controls.Add(this.labelMonat);
            this.groupBoxTaeufling.Controls.Add(this.labelJahr);
            this.groupBoxTaeufling.Controls.Add(this.labelTag);
            this.groupBoxTaeufling.Controls.Add(this.groupBoxGeburt);
            this.groupBoxTaeufling.Location = new System.Drawing.Point(8, 8);
            this.groupBoxTaeufling.Name = "groupBoxTaeufling";
            this.groupBoxTaeufling.Size = new System.Drawing.Size(512, 224);
            this.groupBoxTaeufling.TabIndex = 1;
            this.groupBoxTaeufling.TabStop = false;
            this.groupBoxTaeufling.Text = "Täufling:";
            // 
            // groupBoxGeburtsort
            // 
            this.groupBoxGeburtsort.Controls.Add(this.adressControlGeburtsort);
            this.groupBoxGeburtsort.Location = new System.Drawing.Point(304, 80);
            this.groupBoxGeburtsort.Name = "groupBoxGeburtsort";
            this.groupBoxGeburtsort.Size = new System.Drawing.Size(200, 128);
            this.groupBoxGeburtsort.TabIndex = 4;
            this.groupBoxGeburtsort.TabStop = false;
            this.groupBoxGeburtsort.Text = "Geburtsort:";
            // 
            // adressControlGeburtsort
            // 
            this.adressControlGeburtsort.Anschrift = "";
            this.adressControlGeburtsort.Location = new System.Drawing.Point(8, 16);
            this.adressControlGeburtsort.Name = "adressControlGeburtsort";
            this.adressControlGeburtsort.Ortsname = "";
            this.adressControlGeburtsort.PLZ = ((System.Int64)(0));
            this.adressControlGeburtsort.Size = new System.Drawing.Size(184, 104);
            this.adressControlGeburtsort.TabIndex = 1;
            // 
            // groupBoxGeburt
            // 
            this.groupBoxGeburt.Controls.Add(this.geschlechtControl);
            this.groupBoxGeburt.Controls.Add(this.datumControlGeburt);
            this.groupBoxGeburt.Controls.Add(this.datumControlTaufe);
            this.groupBoxGeburt.Controls.Add(this.labelGeschlecht);
            this.groupBoxGeburt.Location = new System.Drawing.Point(8, 80);
            this.groupBoxGeburt.Name = "groupBoxGeburt";
            this.groupBoxGeburt.Size = new System.Drawing.Size(288, 128);
            this.groupBoxGeburt.TabIndex = 3;
            this.groupBoxGeburt.TabStop = false;
            this.groupBoxGeburt.Text = "Geburt";
            // 
            // geschlechtControl
            // 
            this.geschlechtControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.geschlechtControl.Location = new System.Drawing.Point(40, 96);
            this.geschlechtControl.Name = "geschlechtControl";
            this.geschlechtControl.Size = new System.Drawing.Size(121, 21);
            this.geschlechtControl.TabIndex = 3;
            // 
            // datumControlGeburt
            // 
            this.datumControlGeburt.Bechriftung = "Geburtsdatum:";
            this.datumControlGeburt.Location = new System.Drawing.Point(16, 24);
            this.datumControlGeburt.Name = "datumControlGeburt";
            this.datumControlGeburt.Size = new System.Drawing.Size(264, 24);
            this.datumControlGeburt.TabIndex = 1;
            // 
            // datumControlTaufe
            // 
            this.datumControlTaufe.Bechriftung = "Taufdatum:";
            this.datumControlTaufe.Location = new System.Drawing.Point(16, 48);
            this.datumControlTaufe.Name = "datumControlTaufe";
            this.datumControlTaufe.Size = new System.Drawing.Size(264, 24);
            this.datumControlTaufe.TabIndex = 2;
            // 
            // labelGeschlecht
            // 
            this.labelGeschlecht.AutoSize = true;
            this.labelGeschlecht.Location = new System.Drawing.Point(40, 80);
            this.labelGeschlecht.Name = "labelGeschlecht";
            this.labelGeschlecht.Size = new System.Drawing.Size(64, 16);
            this.labelGeschlecht.TabIndex = 35;
            this.labelGeschlecht.Text = "Geschlecht:";
            // 
            // groupBoxEltern
            // 
            this.groupBoxEltern.Controls.Add(this.personControlVater);
            this.groupBoxEltern.Controls.Add(this.personControlMutter);
            this.groupBoxEltern.Location = new System.Drawing.Point(8, 240);
            this.groupBoxEltern.Name = "groupBoxEltern";
            this.groupBoxEltern.Size = new System.Drawing.Size(512, 104);
            this.groupBoxEltern.TabIndex = 2;
            this.groupBoxEltern.TabStop = false;
            this.groupBoxEltern.Text = "Eltern:";
            // 
            // personControlVater
            // 
            this.personControlVater.Bezeichnung = "Vater:";
            this.personControlVater.Location = new System.Drawing.Point(8, 56);
            this.personControlVater.Name = "personControlVater";
            this.personControlVater.Person = null;
            this.personControlVater.Size = new System.Drawing.Size(496, 40);
            this.personControlVater.SuchFensterTitel = "Person auswählen";
            this.personControlVater.TabIndex = 2;
            this.personControlVater.ZeigeUnbekanntePerson = true;
            this.personControlVater.PersonWirdAusgewaehlt += new Genea.Eingabe.PersonControlAuswahlEvent(this.personControlVater_PersonWirdAusgewaehlt);
            // 
            // personControlMutter
            // 
            this.personControlMutter.Bezeichnung = "Mutter:";
            this.personControlMutter.Location = new System.Drawing.Point(8, 16);
            this.personControlMutter.Name = "personControlMutter";
            this.personControlMutter.Person = null;
            this.personControlMutter.Size = new System.Drawing.Size(496, 40);
            this.personControlMutter.SuchFensterTitel = "Person auswählen";
            this.personControlMutter.TabIndex = 1;
            this.personControlMutter.ZeigeUnbekanntePerson = true;
            this.personControlMutter.PersonWirdAusgewaehlt += new Genea.Eingabe.PersonControlAuswahlEvent(this.personControlMutter_PersonWirdAusgewaehlt);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(528, 16);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(136, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.Location = new System.Drawing.Point(528, 48);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new System.Drawing.Size(136, 23);
            this.buttonAbbrechen.TabIndex = 4;
            this.buttonAbbrechen.Text = "Abbrechen";
            // 
            // GeburtsdatenBearbeitenDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonAbbrechen;
            this.ClientSize = new System.Drawing.Size(674, 352);
            this.Controls.Add(this.buttonAbbrechen);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxEltern);
            this.Controls.Add(this.groupBoxTaeufling);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeburtsdatenBearbeitenDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Taufdaten (bearbeiten | eingeben)";
            this.groupBoxTaeufling.ResumeLayout(false);
            this.groupBoxGeburtsort.ResumeLayout(false);
            this.groupBoxGeburt.ResumeLayout(false);
            this.groupBoxEltern.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Wird eine Mutter aus der Datenbank ausgewählt, so wird der gegenstandslose Defaultname 
		/// durch den Nachnamen dieser Person ersetzt
		/// </summary>
		private void personControlMutter_PersonWirdAusgewaehlt( object sender, PersonControlAuswahlEventArgs e )
		{
			// Supplies the selection event with the surname currently typed for the child and
			// Weiblich as the sex.
			e.Nachname = this.Nachname;
			e.Geschlecht = Geschlecht.Weiblich;
		}

		/// <summary>
		/// Wird ein Vater aus der Datenbank ausgewählt, so wird der gegenstandslose Defaultname 
		/// durch den Nachnamen dieser Person ersetzt
		/// </summary>
		private void personControlVater_PersonWirdAusgewaehlt( object sender, PersonControlAuswahlEventArgs e )
		{
			// Same as for the mother, but with Maennlich.
			e.Nachname = this.Nachname;
			e.Geschlecht = Geschlecht.Maennlich;
		}

		/// <summary>
		/// Shared by both name boxes: selects all text on entry so typing replaces it.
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
