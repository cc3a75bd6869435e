/*
 * A modal form edits one genealogical person: names, sex, occupation, birth, baptism and death
 * dates, birth and home addresses, parents, marriages and children. The Person setter loads a
 * person into the controls. PersonUebernehmen copies the fields back into a given person, and the
 * caller decides whether to save it. The marriage and child buttons open nested dialogs and write
 * their results through Speichern and Loeschen. They do this at once when the edited person
 * already has an Id other than 0, and otherwise leave them in the person's lists. Person must be
 * set before any button is used, and ImExporterSet is passed on to every nested dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Genea.Eingabe
{
	public class PersonBearbeitenDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxEltern;
		private PersonAuswahlControl personControlVater;
		private PersonAuswahlControl personControlMutter;
		private DatumControl datumControlGeburt;
		private DatumControl datumControlTaufe;
		private System.Windows.Forms.GroupBox groupBoxGeburtsort;
		private AdressControl adressControlGeburtsort;
		private System.Windows.Forms.Label labelVorname;
		private System.Windows.Forms.Label labelNachname;
		private System.Windows.Forms.Label labelMonat;
		private System.Windows.Forms.Label labelJahr;
		private System.Windows.Forms.Label labelTag;
		private System.Windows.Forms.Label labelGeschlecht;
		private DatumControl datumControlTod;
		private System.Windows.Forms.GroupBox groupBoxDaten;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonAbbrechen;
		private NameTextBox textBoxVorname;
		private System.Windows.Forms.GroupBox groupBoxHeiraten;
		private System.Windows.Forms.GroupBox groupBoxPerson;
		private GeschlechtControl geschlechtControl;
		private System.Windows.Forms.Button buttonHeiratNeu;
		private System.Windows.Forms.Button buttonHeiratLoeschen;
		private NameTextBox textBoxNachnameBeiGeburt;
		private Genea.Eingabe.HeiratAuswahlControl heiratAuswahlControl;
		private System.Windows.Forms.GroupBox groupBoxKinder;
		private Genea.Eingabe.KinderAuswahlControl kinderAuswahlControl1;
		private System.Windows.Forms.Button buttonHeiratBearbeiten;
		private System.Windows.Forms.Button buttonKinderNeu;
		private System.Windows.Forms.Button buttonKinderBearbeiten;
		private System.Windows.Forms.Button buttonKinderLoeschen;
		private Genea.Eingabe.GetrimmteAlphaTextBox textBoxBeruf;
		private System.Windows.Forms.GroupBox groupBoxWohnadresse;
		private Genea.Eingabe.AdressControl adressControlWohnadresse;
		private System.Windows.Forms.Label labelBeruf;
		/// <summary>
		/// Set through the ImExporterSet property, which also hands it to the parent pickers and
		/// address controls. Every nested dialog, marriage and child gets this same set.
		/// </summary>
		private Genea.ImExport.ImExporterSet imExporterSet;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The person being edited. It stays null until the Person property is assigned, and the
		/// button handlers and Heiraten all depend on it.
		/// </summary>
		private Genea.Person person = null;

		/// <summary>
		/// This constructor leaves Person null, so a caller using it must assign Person before
		/// showing the dialog.
		/// </summary>
		public PersonBearbeitenDialog()
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// Going through the property instead of the field fills every control from P.
		/// </summary>
		public PersonBearbeitenDialog(Genea.Person P) : this()
		{
			this.Person  = P;
		}


		public Genea.ImExport.ImExporterSet ImExporterSet
		{
			get
			{
				return this.imExporterSet;
			}
			set
			{
				// value must not be null, because its OrtImporter is read for both address
				// controls.
				this.imExporterSet = value;
				this.personControlVater.ImExporterSet = value;
				this.personControlMutter.ImExporterSet = value;
				this.adressControlGeburtsort.OrtImporter = value.OrtImporter;
				this.adressControlWohnadresse.OrtImporter = value.OrtImporter;
			}
		}

		/// <summary>
		/// These properties only pass values to and from the controls. They do not touch the edited
		/// person until PersonUebernehmen copies them over.
		/// </summary>
		public string Beruf
		{
			get
			{
				return (this.textBoxBeruf.Text);
			}
			set
			{
				this.textBoxBeruf.Text = value;
			}
		}

		public string Vorname
		{
			get
			{
				return this.textBoxVorname.Text;
			}
			set
			{
				this.textBoxVorname.Text = value;
			}
		}

		public string NachnameBeiGeburt
		{
			get
			{
				return this.textBoxNachnameBeiGeburt.Text;
			}
			set
			{
				this.textBoxNachnameBeiGeburt.Text = value;
			}
		}

		public Genea.Geschlecht Geschlecht
		{
			get
			{
				return geschlechtControl.GewaehltesGeschlecht;
			}
			set
			{
				geschlechtControl.GewaehltesGeschlecht = value;
			}
		}

		public Genea.Datum Geburtsdatum
		{
			get
			{
				return this.datumControlGeburt.Datum;
			}
			set
			{
				this.datumControlGeburt.Datum = value;
			}
		}

		public Genea.Datum Taufdatum
		{
			get
			{
				return this.datumControlTaufe.Datum;
			}
			set
			{
				this.datumControlTaufe.Datum = value;
			}
		}

		public Genea.Datum Sterbedatum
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

		public Genea.Adresse Geburtsadresse
		{
			get
			{
				return this.adressControlGeburtsort.Adresse;
			}
			set
			{
				this.adressControlGeburtsort.Adresse = value;
			}
		}

		public Genea.Adresse Wohnadresse
		{
			get
			{
				return this.adressControlWohnadresse.Adresse;
			}
			set
			{
				this.adressControlWohnadresse.Adresse = value;
			}
		}

		public Genea.Person Vater
		{
			get
			{
				return this.personControlVater.Person;
			}
			set
			{
				this.personControlVater.Person = value;
			}
		}

		public Genea.Person Mutter
		{
			get
			{
				return this.personControlMutter.Person;
			}
			set
			{
				this.personControlMutter.Person = value;
			}
		}

		/// <summary>
		/// This reads the marriage control's person, which the Person setter makes the edited
		/// person. Changes here therefore go straight to that person's list, unlike the other
		/// properties.
		/// </summary>
		public ArrayList Heiraten
		{
			get
			{
				return this.heiratAuswahlControl.Person.Heiraten;
			}
			set
			{
				this.heiratAuswahlControl.Person.Heiraten = value;
			}
		}

		public Genea.Person Person
		{
			get
			{
				return this.person;
			}
			set
			{
				// value must not be null. Each control is filled from it first, and the private
				// field is set last.
				this.textBoxVorname.Text  = value.Vorname;
				this.textBoxNachnameBeiGeburt.Text = value.NachnameBeiGeburt;
				this.geschlechtControl.GewaehltesGeschlecht = value.Geschlecht;
				this.datumControlGeburt.Datum = value.Geburtsdatum;
				this.adressControlGeburtsort.Adresse = value.Geburtsadresse;
				this.datumControlTaufe.Datum = value.Taufdatum;
				this.datumControlTod.Datum = value.Sterbedatum;
				this.adressControlGeburtsort.Adresse = value.Geburtsadresse;
				this.personControlMutter.Person = value.Mutter;
				this.personControlVater.Person = value.Vater;
				this.textBoxBeruf.Text = value.Beruf;
				this.adressControlWohnadresse.Adresse = value.Wohnadresse;
				// The marriage and child lists receive the person itself and show its own Heiraten
				// and Kinder.
				this.heiratAuswahlControl.Person = value;
				this.kinderAuswahlControl1.Person = value;
				this.person = value;
			}
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose, not from a finalizer.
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
		private void InitializeComponent()
		{
			this.groupBoxEltern = new System.Windows.Forms.GroupBox();
			this.personControlVater = new PersonAuswahlControl();
			this.personControlMutter = new PersonAuswahlControl();
			this.datumControlGeburt = new DatumControl();
			this.datumControlTaufe = new DatumControl();
			this.groupBoxGeburtsort = new System.Windows.Forms.GroupBox();
			this.adressControlGeburtsort = new AdressControl();
			this.textBoxNachnameBeiGeburt = new NameTextBox();
			this.labelVorname = new System.Windows.Forms.Label();
			this.labelNachname = new System.Windows.Forms.Label();
			this.textBoxVorname = new NameTextBox();
			this.labelMonat = new System.Windows.Forms.Label();
			this.labelJahr = new System.Windows.Forms.Label();
			this.labelTag = new System.Windows.Forms.Label();
			this.labelGeschlecht = new System.Windows.Forms.Label();
			this.datumControlTod = new DatumControl();
			this.groupBoxDaten = new System.Windows.Forms.GroupBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonAbbrechen = new System.Windows.Forms.Button();
			this.groupBoxHeiraten = new System.Windows.Forms.GroupBox();
			this.buttonHeiratBearbeiten = new System.Windows.Forms.Button();
			this.heiratAuswahlControl = new Genea.Eingabe.HeiratAuswahlControl();
			this.buttonHeiratLoeschen = new System.Windows.Forms.Button();
			this.buttonHeiratNeu = new System.Windows.Forms.Button();
			this.groupBoxPerson = new System.Windows.Forms.GroupBox();
			this.textBoxBeruf = new Genea.Eingabe.GetrimmteAlphaTextBox();
			this.labelBeruf = new System.Windows.Forms.Label();
			this.geschlechtControl = new GeschlechtControl();
			this.groupBoxKinder = new System.Windows.Forms.GroupBox();
			this.buttonKinderLoeschen = new System.Windows.Forms.Button();
			this.buttonKinderBearbeiten = new System.Windows.Forms.Button();
			this.buttonKinderNeu = new System.Windows.Forms.Button();
			this.kinderAuswahlControl1 = new Genea.Eingabe.KinderAuswahlControl();
			this.groupBoxWohnadresse = new System.Windows.Forms.GroupBox();
			this.adressControlWohnadresse = new Genea.Eingabe.AdressControl();
			this.groupBoxEltern.SuspendLayout();
			this.groupBoxGeburtsort.SuspendLayout();
			this.groupBoxDaten.SuspendLayout();
			this.groupBoxHeiraten.SuspendLayout();
			this.groupBoxPerson.SuspendLayout();
			this.groupBoxKinder.SuspendLayout();
			this.groupBoxWohnadresse.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxEltern
			// 
			this.groupBoxEltern.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.personControlVater,
																						  this.personControlMutter});
			this.groupBoxEltern.Location = new System.Drawing.Point(8, 272);
			this.groupBoxEltern.Name = "groupBoxEltern";
			this.groupBoxEltern.Size = new System.Drawing.Size(280, 128);
			this.groupBoxEltern.TabIndex = 4;
			this.groupBoxEltern.TabStop = false;
			this.groupBoxEltern.Text = "Eltern:";
			// 
			// personControlVater
			// 
			this.personControlVater.Bezeichnung = "Vater:";
			this.personControlVater.ImExporterSet = null;
			this.personControlVater.Location = new System.Drawing.Point(8, 72);
			this.personControlVater.Name = "personControlVater";
			this.personControlVater.Person = null;
			this.personControlVater.Size = new System.Drawing.Size(264, 40);
			this.personControlVater.SuchFensterTitel = "Person auswählen";
			this.personControlVater.TabIndex = 2;
			this.personControlVater.ZeigeUnbekanntePerson = true;
			// 
			// personControlMutter
			// 
			this.personControlMutter.Bezeichnung = "Mutter:";
			this.personControlMutter.ImExporterSet = null;
			this.personControlMutter.Location = new System.Drawing.Point(8, 24);
			this.personControlMutter.Name = "personControlMutter";
			this.personControlMutter.Person = null;
			this.personControlMutter.Size = new System.Drawing.Size(264, 40);
			this.personControlMutter.SuchFensterTitel = "Person auswählen";
			this.personControlMutter.TabIndex = 1;
			this.personControlMutter.ZeigeUnbekanntePerson = true;
			// 
			// datumControlGeburt
			// 
			this.datumControlGeburt.Bechriftung = "Geburtsdatum:";
			this.datumControlGeburt.Location = new System.Drawing.Point(8, 32);
			this.datumControlGeburt.Name = "datumControlGeburt";
			this.datumControlGeburt.Size = new System.Drawing.Size(264, 24);
			this.datumControlGeburt.TabIndex = 1;
			// 
			// datumControlTaufe
			// 
			this.datumControlTaufe.Bechriftung = "Taufdatum:";
			this.datumControlTaufe.Location = new System.Drawing.Point(8, 64);
			this.datumControlTaufe.Name = "datumControlTaufe";
			this.datumControlTaufe.Size = new System.Drawing.Size(264, 24);
			this.datumControlTaufe.TabIndex = 2;
			// 
			// groupBoxGeburtsort
			// 
			this.groupBoxGeburtsort.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.adressControlGeburtsort});
			this.groupBoxGeburtsort.Location = new System.Drawing.Point(296, 136);
			this.groupBoxGeburtsort.Name = "groupBoxGeburtsort";
			this.groupBoxGeburtsort.Size = new System.Drawing.Size(200, 128);
			this.groupBoxGeburtsort.TabIndex = 3;
			this.groupBoxGeburtsort.TabStop = false;
			this.groupBoxGeburtsort.Text = "Geburtsadresse:";
			// 
			// adressControlGeburtsort
			// 
			this.adressControlGeburtsort.Anschrift = "";
			this.adressControlGeburtsort.Location = new System.Drawing.Point(8, 16);
			this.adressControlGeburtsort.Name = "adressControlGeburtsort";
			this.adressControlGeburtsort.OrtImporter = null;
			this.adressControlGeburtsort.Ortsname = "";
			this.adressControlGeburtsort.PLZ = ((long)(0));
			this.adressControlGeburtsort.Size = new System.Drawing.Size(184, 104);
			this.adressControlGeburtsort.TabIndex = 1;
			// 
			// textBoxNachnameBeiGeburt
			// 
			this.textBoxNachnameBeiGeburt.Location = new System.Drawing.Point(176, 40);
			this.textBoxNachnameBeiGeburt.Name = "textBoxNachnameBeiGeburt";
			this.textBoxNachnameBeiGeburt.Size = new System.Drawing.Size(160, 20);
			this.textBoxNachnameBeiGeburt.TabIndex = 2;
			this.textBoxNachnameBeiGeburt.Text = "";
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
			// labelNachname
			// 
			this.labelNachname.AutoSize = true;
			this.labelNachname.Location = new System.Drawing.Point(176, 24);
			this.labelNachname.Name = "labelNachname";
			this.labelNachname.Size = new System.Drawing.Size(118, 16);
			this.labelNachname.TabIndex = 3;
			this.labelNachname.Text = "Nachname bei Geburt:";
			// 
			// textBoxVorname
			// 
			this.textBoxVorname.Location = new System.Drawing.Point(8, 40);
			this.textBoxVorname.Name = "textBoxVorname";
			this.textBoxVorname.Size = new System.Drawing.Size(160, 20);
			this.textBoxVorname.TabIndex = 1;
			this.textBoxVorname.Text = "";
			// 
			// labelMonat
			// 
			this.labelMonat.AutoSize = true;
			this.labelMonat.Location = new System.Drawing.Point(160, 16);
			this.labelMonat.Name = "labelMonat";
			this.labelMonat.Size = new System.Drawing.Size(36, 16);
			this.labelMonat.TabIndex = 33;
			this.labelMonat.Text = "Monat";
			// 
			// labelJahr
			// 
			this.labelJahr.AutoSize = true;
			this.labelJahr.Location = new System.Drawing.Point(216, 16);
			this.labelJahr.Name = "labelJahr";
			this.labelJahr.Size = new System.Drawing.Size(26, 16);
			this.labelJahr.TabIndex = 32;
			this.labelJahr.Text = "Jahr";
			// 
			// labelTag
			// 
			this.labelTag.AutoSize = true;
			this.labelTag.Location = new System.Drawing.Point(104, 16);
			this.labelTag.Name = "labelTag";
			this.labelTag.Size = new System.Drawing.Size(24, 16);
			this.labelTag.TabIndex = 34;
			this.labelTag.Text = "Tag";
			// 
			// labelGeschlecht
			// 
			this.labelGeschlecht.AutoSize = true;
			this.labelGeschlecht.Location = new System.Drawing.Point(344, 24);
			this.labelGeschlecht.Name = "labelGeschlecht";
			this.labelGeschlecht.Size = new System.Drawing.Size(64, 16);
			this.labelGeschlecht.TabIndex = 35;
			this.labelGeschlecht.Text = "Geschlecht:";
			// 
			// datumControlTod
			// 
			this.datumControlTod.Bechriftung = "Sterbedatum:";
			this.datumControlTod.Location = new System.Drawing.Point(16, 96);
			this.datumControlTod.Name = "datumControlTod";
			this.datumControlTod.Size = new System.Drawing.Size(256, 24);
			this.datumControlTod.TabIndex = 3;
			// 
			// groupBoxDaten
			// 
			this.groupBoxDaten.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.datumControlTod,
																						this.labelTag,
																						this.labelJahr,
																						this.datumControlGeburt,
																						this.datumControlTaufe,
																						this.labelMonat});
			this.groupBoxDaten.Location = new System.Drawing.Point(8, 136);
			this.groupBoxDaten.Name = "groupBoxDaten";
			this.groupBoxDaten.Size = new System.Drawing.Size(280, 128);
			this.groupBoxDaten.TabIndex = 2;
			this.groupBoxDaten.TabStop = false;
			this.groupBoxDaten.Text = "Daten:";
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(504, 16);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(144, 23);
			this.buttonOk.TabIndex = 7;
			this.buttonOk.Text = "OK";
			// 
			// buttonAbbrechen
			// 
			this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAbbrechen.Location = new System.Drawing.Point(504, 48);
			this.buttonAbbrechen.Name = "buttonAbbrechen";
			this.buttonAbbrechen.Size = new System.Drawing.Size(144, 23);
			this.buttonAbbrechen.TabIndex = 8;
			this.buttonAbbrechen.Text = "Abbrechen";
			// 
			// groupBoxHeiraten
			// 
			this.groupBoxHeiraten.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.buttonHeiratBearbeiten,
																						   this.heiratAuswahlControl,
																						   this.buttonHeiratLoeschen,
																						   this.buttonHeiratNeu});
			this.groupBoxHeiraten.Location = new System.Drawing.Point(8, 408);
			this.groupBoxHeiraten.Name = "groupBoxHeiraten";
			this.groupBoxHeiraten.Size = new System.Drawing.Size(488, 128);
			this.groupBoxHeiraten.TabIndex = 5;
			this.groupBoxHeiraten.TabStop = false;
			this.groupBoxHeiraten.Text = "Verheiratet mit:";
			// 
			// buttonHeiratBearbeiten
			// 
			this.buttonHeiratBearbeiten.Location = new System.Drawing.Point(400, 96);
			this.buttonHeiratBearbeiten.Name = "buttonHeiratBearbeiten";
			this.buttonHeiratBearbeiten.Size = new System.Drawing.Size(80, 23);
			this.buttonHeiratBearbeiten.TabIndex = 4;
			this.buttonHeiratBearbeiten.Text = "Bearbeiten...";
			this.buttonHeiratBearbeiten.Click += new System.EventHandler(this.buttonHeiratBearbeiten_Click);
			// 
			// heiratAuswahlControl
			// 
			this.heiratAuswahlControl.Location = new System.Drawing.Point(8, 16);
			this.heiratAuswahlControl.Name = "heiratAuswahlControl";
			this.heiratAuswahlControl.Person = null;
			this.heiratAuswahlControl.Size = new System.Drawing.Size(384, 104);
			this.heiratAuswahlControl.TabIndex = 1;
			this.heiratAuswahlControl.View = System.Windows.Forms.View.SmallIcon;
			// 
			// buttonHeiratLoeschen
			// 
			this.buttonHeiratLoeschen.Location = new System.Drawing.Point(400, 64);
			this.buttonHeiratLoeschen.Name = "buttonHeiratLoeschen";
			this.buttonHeiratLoeschen.Size = new System.Drawing.Size(80, 23);
			this.buttonHeiratLoeschen.TabIndex = 3;
			this.buttonHeiratLoeschen.Text = "Löschen";
			this.buttonHeiratLoeschen.Click += new System.EventHandler(this.buttonHeiratLoeschen_Click);
			// 
			// buttonHeiratNeu
			// 
			this.buttonHeiratNeu.Location = new System.Drawing.Point(400, 32);
			this.buttonHeiratNeu.Name = "buttonHeiratNeu";
			this.buttonHeiratNeu.Size = new System.Drawing.Size(80, 23);
			this.buttonHeiratNeu.TabIndex = 2;
			this.buttonHeiratNeu.Text = "Neu...";
			this.buttonHeiratNeu.Click += new System.EventHandler(this.buttonHeiratNeu_Click);
			// 
			// groupBoxPerson
			// 
			this.groupBoxPerson.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.textBoxBeruf,
																						 this.labelBeruf,
																						 this.geschlechtControl,
																						 this.textBoxNachnameBeiGeburt,
																						 this.textBoxVorname,
																						 this.labelGeschlecht,
																						 this.labelVorname,
																						 this.labelNachname});
			this.groupBoxPerson.Location = new System.Drawing.Point(8, 8);
			this.groupBoxPerson.Name = "groupBoxPerson";
			this.groupBoxPerson.Size = new System.Drawing.Size(488, 112);
			this.groupBoxPerson.TabIndex = 1;
			this.groupBoxPerson.TabStop = false;
			this.groupBoxPerson.Text = "Person:";
			// 
			// textBoxBeruf
			// 
			this.textBoxBeruf.Location = new System.Drawing.Point(8, 80);
			this.textBoxBeruf.Name = "textBoxBeruf";
			this.textBoxBeruf.Size = new System.Drawing.Size(472, 20);
			this.textBoxBeruf.TabIndex = 37;
			this.textBoxBeruf.Text = "";
			// 
			// labelBeruf
			// 
			this.labelBeruf.AutoSize = true;
			this.labelBeruf.Location = new System.Drawing.Point(8, 64);
			this.labelBeruf.Name = "labelBeruf";
			this.labelBeruf.Size = new System.Drawing.Size(34, 16);
			this.labelBeruf.TabIndex = 36;
			this.labelBeruf.Text = "Beruf:";
			// 
			// geschlechtControl
			// 
			this.geschlechtControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.geschlechtControl.Location = new System.Drawing.Point(344, 40);
			this.geschlechtControl.Name = "geschlechtControl";
			this.geschlechtControl.Size = new System.Drawing.Size(136, 21);
			this.geschlechtControl.TabIndex = 3;
			// 
			// groupBoxKinder
			// 
			this.groupBoxKinder.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.buttonKinderLoeschen,
																						 this.buttonKinderBearbeiten,
																						 this.buttonKinderNeu,
																						 this.kinderAuswahlControl1});
			this.groupBoxKinder.Location = new System.Drawing.Point(8, 544);
			this.groupBoxKinder.Name = "groupBoxKinder";
			this.groupBoxKinder.Size = new System.Drawing.Size(488, 128);
			this.groupBoxKinder.TabIndex = 6;
			this.groupBoxKinder.TabStop = false;
			this.groupBoxKinder.Text = "Kinder:";
			// 
			// buttonKinderLoeschen
			// 
			this.buttonKinderLoeschen.Location = new System.Drawing.Point(400, 64);
			this.buttonKinderLoeschen.Name = "buttonKinderLoeschen";
			this.buttonKinderLoeschen.Size = new System.Drawing.Size(80, 23);
			this.buttonKinderLoeschen.TabIndex = 3;
			this.buttonKinderLoeschen.Text = "Löschen";
			this.buttonKinderLoeschen.Click += new System.EventHandler(this.buttonKinderLoeschen_Click);
			// 
			// buttonKinderBearbeiten
			// 
			this.buttonKinderBearbeiten.Location = new System.Drawing.Point(400, 96);
			this.buttonKinderBearbeiten.Name = "buttonKinderBearbeiten";
			this.buttonKinderBearbeiten.Size = new System.Drawing.Size(80, 23);
			this.buttonKinderBearbeiten.TabIndex = 4;
			this.buttonKinderBearbeiten.Text = "Bearbeiten...";
			this.buttonKinderBearbeiten.Click += new System.EventHandler(this.buttonKinderBearbeiten_Click);
			// 
			// buttonKinderNeu
			// 
			this.buttonKinderNeu.Location = new System.Drawing.Point(400, 32);
			this.buttonKinderNeu.Name = "buttonKinderNeu";
			this.buttonKinderNeu.Size = new System.Drawing.Size(80, 23);
			this.buttonKinderNeu.TabIndex = 2;
			this.buttonKinderNeu.Text = "Neu...";
			this.buttonKinderNeu.Click += new System.EventHandler(this.buttonKinderNeu_Click);
			// 
			// kinderAuswahlControl1
			// 
			this.kinderAuswahlControl1.Location = new System.Drawing.Point(8, 16);
			this.kinderAuswahlControl1.Name = "kinderAuswahlControl1";
			this.kinderAuswahlControl1.Person = null;
			this.kinderAuswahlControl1.Size = new System.Drawing.Size(384, 104);
			this.kinderAuswahlControl1.TabIndex = 1;
			this.kinderAuswahlControl1.View = System.Windows.Forms.View.SmallIcon;
			// 
			// groupBoxWohnadresse
			// 
			this.groupBoxWohnadresse.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.adressControlWohnadresse});
			this.groupBoxWohnadresse.Location = new System.Drawing.Point(296, 272);
			this.groupBoxWohnadresse.Name = "groupBoxWohnadresse";
			this.groupBoxWohnadresse.Size = new System.Drawing.Size(200, 128);
			this.groupBoxWohnadresse.TabIndex = 9;
			this.groupBoxWohnadresse.TabStop = false;
			this.groupBoxWohnadresse.Text = "Wohnadresse:";
			// 
			// adressControlWohnadresse
			// 
			this.adressControlWohnadresse.Anschrift = "";
			this.adressControlWohnadresse.Location = new System.Drawing.Point(8, 16);
			this.adressControlWohnadresse.Name = "adressControlWohnadresse";
			this.adressControlWohnadresse.OrtImporter = null;
			this.adressControlWohnadresse.Ortsname = "";
			this.adressControlWohnadresse.PLZ = ((long)(0));
			this.adressControlWohnadresse.Size = new System.Drawing.Size(184, 104);
			this.adressControlWohnadresse.TabIndex = 2;
			// 
			// PersonBearbeitenDialog
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonAbbrechen;
			this.ClientSize = new System.Drawing.Size(658, 679);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBoxWohnadresse,
																		  this.groupBoxKinder,
																		  this.groupBoxPerson,
																		  this.groupBoxHeiraten,
																		  this.buttonAbbrechen,
																		  this.buttonOk,
																		  this.groupBoxDaten,
																		  this.groupBoxEltern,
																		  this.groupBoxGeburtsort});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PersonBearbeitenDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Person bearbeiten";
			this.groupBoxEltern.ResumeLayout(false);
			this.groupBoxGeburtsort.ResumeLayout(false);
			this.groupBoxDaten.ResumeLayout(false);
			this.groupBoxHeiraten.ResumeLayout(false);
			this.groupBoxPerson.ResumeLayout(false);
			this.groupBoxKinder.ResumeLayout(false);
			this.groupBoxWohnadresse.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonHeiratNeu_Click(object sender, System.EventArgs e)
		{
			// The edited person is passed in, even when it has not been stored yet.
			Genea.Eingabe.HeiratsDatenBearbeitenDialog HBD = new  Genea.Eingabe.HeiratsDatenBearbeitenDialog(this.Person);
			HBD.ImExporterSet = this.ImExporterSet;
			// The sex chosen in this dialog decides the person's field, also before it is stored.
			if (this.Geschlecht == Genea.Geschlecht.Maennlich)
				HBD.Braeutigam = this.Person;
			else if (this.Geschlecht == Genea.Geschlecht.Weiblich)
				HBD.Braut = this.Person;
			// Nothing is created or saved unless the dialog ends with OK.
			DialogResult DR = HBD.ShowDialog();
			if (DR == System.Windows.Forms.DialogResult.OK)
			{
				Heirat H = new Heirat();
				H.ImExporterSet = this.ImExporterSet;
				// The marriage data is copied into the new Heirat first, then the partners. The
				// spouses are saved before the marriage here, the reverse of the edit handler.
				HBD.HeiratUebernehmen(H);
				HBD.PartnerDatenUebernehmen(H);
				partnerSpeichern(HBD, H.Braut, HBD.BrautBeruf);
				partnerSpeichern(HBD, H.Braeutigam, HBD.BraeutigamBeruf);
				// A stored person's marriage is saved at once; a new person's is saved with the
				// person.
				if (this.Person.Id != 0)
					H.Speichern();
				else
					this.Heiraten.Add(H);
				// The person is assigned again so the list takes up the added marriage.
				this.heiratAuswahlControl.Person = this.Person;
			}
		}

		private void buttonHeiratLoeschen_Click(object sender, System.EventArgs e)
		{
			// A stored marriage is deleted at once; one not saved yet only leaves the list.
			foreach(Heirat H in this.heiratAuswahlControl.GewaehlteHeiraten)
			{
				// The marriage leaves the person's list before any deletion. An Id of 0 means it
				// was never stored.
				this.Heiraten.Remove(H);
				if (H.Id != 0)
					H.Loeschen();
			}
			this.heiratAuswahlControl.Person = this.Person;
		}

		private void buttonHeiratBearbeiten_Click(object sender, System.EventArgs e)
		{
			// One edit dialog opens per chosen marriage, one after another. Cancelling one skips
			// only that marriage, and the next one still opens.
			foreach(Heirat H in this.heiratAuswahlControl.GewaehlteHeiraten)
			{
				// Each dialog edits the chosen Heirat object itself, so OK changes the same
				// instance the list holds.
				HeiratsDatenBearbeitenDialog HBD = new  HeiratsDatenBearbeitenDialog(H);
				HBD.ImExporterSet = this.ImExporterSet;
				DialogResult DR = HBD.ShowDialog();
				if (DR == System.Windows.Forms.DialogResult.OK)
				{
					HBD.HeiratUebernehmen(H);
					// The marriage is saved before either spouse.
					H.Speichern();
					HBD.PartnerDatenUebernehmen(H);
					partnerSpeichern(HBD, H.Braut, HBD.BrautBeruf);
					partnerSpeichern(HBD, H.Braeutigam, HBD.BraeutigamBeruf);
				}
			}
			this.heiratAuswahlControl.Person = this.Person;
		}

		/// <summary>
		/// Saves a partner of a marriage entered here. The edited person is saved from this
		/// dialog's fields, so they take the Beruf and the new residence filled in for it.
		/// </summary>
		private void partnerSpeichern(HeiratsDatenBearbeitenDialog HBD, Genea.Person P, string beruf)
		{
			// The shared placeholder for an unknown person is never saved.
			if (P == Genea.Person.UnbekanntePerson)
				return;
			// Any partner other than the edited person is saved directly.
			if (P != this.Person)
				P.Speichern();
			else
			{
				// An empty Beruf keeps the current field. For example, "" leaves textBoxBeruf as
				// it was, while "Schmied" replaces it.
				if (beruf != "")
					this.Beruf = beruf;
				if (HBD.WohnadresseAngegeben)
					this.Wohnadresse = HBD.Wohnadresse;
			}
		}

		/// <summary>
		/// Enters a new child of this person and saves it at once.
		/// </summary>
		private void buttonKinderNeu_Click(object sender, System.EventArgs e)
		{
			// The child gets the same ImExporterSet before its dialog is built, so the dialog and
			// the child use one set.
			Genea.Person kind = new Genea.Person();
			kind.ImExporterSet = this.ImExporterSet;
			PersonBearbeitenDialog PBD = new PersonBearbeitenDialog(kind);
			PBD.ImExporterSet = this.ImExporterSet;
			// The parent is preset only for male or female. For any other sex, both parent pickers
			// keep the child's own values.
			if (this.Geschlecht == Genea.Geschlecht.Maennlich)
				PBD.Vater = this.Person;
			else if (this.Geschlecht == Genea.Geschlecht.Weiblich)
				PBD.Mutter = this.Person;
			if (PBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The dialog's fields are written into kind only after OK, so a cancel leaves
				// nothing behind.
				PBD.PersonUebernehmen(kind);
				// A person not stored yet keeps the child in its list and stores it after itself.
				if (this.Person.Id != 0)
					kind.Speichern();
				else
				{
					// The list is read, extended and assigned back, so the Kinder setter receives
					// the changed list.
					ArrayList kinder = this.Person.Kinder;
					kinder.Add(kind);
					this.Person.Kinder = kinder;
				}
				this.kinderAuswahlControl1.Person = this.Person;
			}
		}

		/// <summary>
		/// One edit dialog opens per chosen child; each is saved at once.
		/// </summary>
		private void buttonKinderBearbeiten_Click(object sender, System.EventArgs e)
		{
			// Each selected item's Tag holds the child Person shown by the list.
			foreach(ListViewItem item in this.kinderAuswahlControl1.SelectedItems)
			{
				Genea.Person kind = (Genea.Person)item.Tag;
				PersonBearbeitenDialog PBD = new PersonBearbeitenDialog(kind);
				PBD.ImExporterSet = this.ImExporterSet;
				// Children opened here are nested dialogs of this same class, with their own
				// marriage and child buttons.
				if (PBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					PBD.PersonUebernehmen(kind);
					kind.Speichern();
				}
			}
			this.kinderAuswahlControl1.Person = this.Person;
		}

		private void buttonKinderLoeschen_Click(object sender, System.EventArgs e)
		{
			// This checks the stored person's sex, not the sex chosen in this dialog. Any other
			// sex makes the button do nothing.
			if (this.Person.Geschlecht == Genea.Geschlecht.Maennlich || this.Person.Geschlecht == Genea.Geschlecht.Weiblich)
			{
				// The chosen children lose this father or mother and are saved at once.
				foreach(ListViewItem item in this.kinderAuswahlControl1.SelectedItems)
				{
					Genea.Person kind = (Genea.Person)item.Tag;
					if (this.Person.Geschlecht == Genea.Geschlecht.Maennlich)
						kind.Vater = Genea.Person.UnbekanntePerson;
					else
						kind.Mutter = Genea.Person.UnbekanntePerson;
					kind.Speichern();
				}
				// Kinder is cleared before the list is given the person again, so the list
				// reflects the saved changes.
				this.Person.Kinder = null;
				this.kinderAuswahlControl1.Person = this.Person;
			}
		}

		/// <summary>
		/// Copies the dialog's fields, its marriages included, into the person.
		/// </summary>
		public void PersonUebernehmen(Genea.Person P)
		{
			// Every field is copied, and the parents come from the two pickers. A picker showing
			// the unknown-person choice hands back that placeholder.
			P.Vorname = this.Vorname;
			P.NachnameBeiGeburt = this.NachnameBeiGeburt;
			P.Geschlecht = this.Geschlecht;
			P.Geburtsdatum = this.Geburtsdatum;
			P.Taufdatum = this.Taufdatum;
			P.Sterbedatum = this.Sterbedatum;
			P.Geburtsadresse = this.Geburtsadresse;
			P.Wohnadresse = this.Wohnadresse;
			P.Beruf = this.Beruf;
			P.Vater = this.Vater;
			P.Mutter = this.Mutter;
			// P receives the list held by the dialog's own person, which already contains
			// marriages added or removed here.
			P.Heiraten = this.Heiraten;
		}
	}
}
