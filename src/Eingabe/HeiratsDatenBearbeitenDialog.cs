/*
 * Lets the user create or edit a marriage in a fixed-size dialog with three tabs: the marriage
 * itself (bride, groom, date and new residence), then the bride's and the groom's parents,
 * profession and surname after marriage. The parameterless constructor leaves every field empty.
 * The Heirat constructor fills the fields from a stored marriage, and the Person constructor
 * presets one partner by gender. Choosing a partner loads that partner's parents into the matching
 * tab. Choosing the groom also writes his surname into both surname boxes. When a parent is being
 * chosen, the search is preset with a gender and the partner's birth surname. Callers read the
 * results through the properties or copy them into a Heirat with HeiratUebernehmen and
 * PartnerDatenUebernehmen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Genea;
using Genea.ImExport;

namespace Genea.Eingabe
{
	public class HeiratsDatenBearbeitenDialog : Form
	{
		private Button buttonOk;
		private Button buttonAbbrechen;
		private PersonAuswahlControl personControlBraut;
		private PersonAuswahlControl personControlBraeutigam;
		private PersonAuswahlControl personControlBrautVater;
		private PersonAuswahlControl personControlBrautMutter;
		private PersonAuswahlControl personControlBraeutigamVater;
		private PersonAuswahlControl personControlBraeutigamMutter;
		private Label labelBerufBraut;
		private GetrimmteAlphaTextBox textBoxBerufBraut;
		private GetrimmteAlphaTextBox textBoxBerufBraeutigam;
		private Label labelBerufBraeutigam;
		private DatumControl datumControlHeirat;
		private Label labelJahr;
		private Label labelMonat;
		private Label labelTag;
		private Label labelNeuerNachnameBraeutigam;
		private NameTextBox textBoxNachnameNachHochzeitBraut;
		private Label labelNachnameNachHochzeitBraut;
		private NameTextBox textBoxNachnameNachHochzeitBraeutigam;
		private GroupBox groupBoxWohnort;
		private AdressControl adressControlWohnort;
		private TabControl tabControlDaten;
		private TabPage tabPageHeirat;
		private TabPage tabPageBraut;
		private TabPage tabPageBraeutigam;
		private Button buttonWeiter;
		private Button buttonZurueck;
		private ImExporterSet imExporterSet;
		/// <summary>
		/// The marriage passed to the edit constructor; it stays null when the dialog was opened
		/// through either of the other constructors.
		/// </summary>
		Heirat heirat;

		private System.ComponentModel.Container components = null;

		public HeiratsDatenBearbeitenDialog()
		{
			InitializeComponent();
			buttonOk.Text = "Speichern und Weiter";
			Text = "Heiratsdaten eingeben";
		}

		/// <summary>
		/// Edit mode: every field is filled from H, and H is kept so the Heirat property can hand
		/// it back.
		/// </summary>
		public HeiratsDatenBearbeitenDialog(Heirat H): this()
		{
			datumControlHeirat.Datum=H.Datum;
			personControlBraeutigam.Person=H.Braeutigam;
			personControlBraut.Person=H.Braut;
			personControlBraeutigamMutter.Person=H.Braeutigam.Mutter;
			personControlBraeutigamVater.Person=H.Braeutigam.Vater;
			personControlBrautMutter.Person=H.Braut.Mutter;
			personControlBrautVater.Person=H.Braut.Vater;
			// Set after the partners, whose change handlers overwrite the surname boxes.
			NachnameNachHochzeitBraeutigam=H.NachnameNachHeiratBraeutigam;
			NachnameNachHochzeitBraut=H.NachnameNachHeiratBraut;
			heirat=H;
			buttonOk.Text="Änderungen speichern";
			Text="Heiratsdaten bearbeiten";
		}

		public HeiratsDatenBearbeitenDialog(Person P) : this()
		{
			// A person whose gender is neither male nor female fills no slot, so both partner
			// fields stay at their designer value.
			if (P.Geschlecht==Geschlecht.Maennlich)
				personControlBraeutigam.Person=P;
			else if (P.Geschlecht==Geschlecht.Weiblich)
				personControlBraut.Person=P;
			buttonOk.Text="Speichern und Weiter";
			Text="Heiratsdaten anlegen";
		}

		public ImExporterSet ImExporterSet
		{
			get => imExporterSet;
            set
			{
				imExporterSet=value;
				personControlBraeutigam.ImExporterSet=value;
				personControlBraeutigamMutter.ImExporterSet=value;
				personControlBraeutigamVater.ImExporterSet=value;
				personControlBraut.ImExporterSet=value;
				personControlBrautMutter.ImExporterSet=value;
				personControlBrautVater.ImExporterSet=value;
				// Besides the six person pickers, the address control gets the set's place
				// importer; value is dereferenced here, so it must not be null.
				adressControlWohnort.OrtImporter=value.OrtImporter;
			}
		}

		public Datum Datum
		{
			get =>datumControlHeirat.Datum;
            set=>datumControlHeirat.Datum=value;
		}

		public Adresse Wohnadresse
		{
			get => adressControlWohnort.Adresse;
            set=>adressControlWohnort.Adresse=value;
		}

		public Person Braut
		{
			get => personControlBraut.Person;
            set=>personControlBraut.Person=value;
		}

		public Person Braeutigam
		{
			get => personControlBraeutigam.Person;
            set=>personControlBraeutigam.Person=value;
		}

		public string NachnameNachHochzeitBraut
		{
			get => textBoxNachnameNachHochzeitBraut.Text;
            set=>textBoxNachnameNachHochzeitBraut.Text=value;
		}

		public string NachnameNachHochzeitBraeutigam
		{
			get => textBoxNachnameNachHochzeitBraeutigam.Text;
            set=>textBoxNachnameNachHochzeitBraeutigam.Text=value;
		}

		public Person BrautVater
		{
			get =>personControlBrautVater.Person;
            set=>personControlBrautVater.Person=value;
		}

		public Person BrautMutter
		{
			get =>personControlBrautMutter.Person;
            set=>personControlBrautMutter.Person=value;
		}

		public Person BraeutigamVater
		{
			get =>personControlBraeutigamVater.Person;
            set=>personControlBraeutigamVater.Person=value;
		}

		public Person BraeutigamMutter
		{
			get =>personControlBraeutigamMutter.Person;
            set=>personControlBraeutigamMutter.Person=value;
		}

		public string BrautBeruf
		{
			get =>textBoxBerufBraut.Text;
            set=>textBoxBerufBraut.Text=value;
		}

		public string BraeutigamBeruf
		{
			get =>textBoxBerufBraeutigam.Text;
            set=>textBoxBerufBraeutigam.Text=value;
		}

		public Heirat Heirat
		{
			get =>heirat;
		}

		/// <summary>
		/// Gives H the partners, the date and the surnames after the marriage of this dialog.
		/// </summary>
		public void HeiratUebernehmen(Heirat H)
		{
			H.Braut = Braut;
			H.Braeutigam = Braeutigam;
			H.Datum = Datum;
			H.NachnameNachHeiratBraeutigam = NachnameNachHochzeitBraeutigam;
			H.NachnameNachHeiratBraut = NachnameNachHochzeitBraut;
		}

		/// <summary>
		/// Gives each known partner of H the parents of its tab and, where filled, its Beruf and
		/// the new residence; an empty field leaves the stored value.
		/// </summary>
		public void PartnerDatenUebernehmen(Heirat H)
		{
			partnerDatenUebernehmen(H.Braut, BrautVater, BrautMutter, BrautBeruf);
			partnerDatenUebernehmen(H.Braeutigam, BraeutigamVater, BraeutigamMutter, BraeutigamBeruf);
		}

		public bool WohnadresseAngegeben
		{
			// True as soon as any one part is filled. For example, PLZ 0, an empty place name and
			// an empty Anschrift give false, so the partners keep their stored residence.
			get => Wohnadresse.Ort.PLZ != 0 || Wohnadresse.Ort.Name != "" || Wohnadresse.Anschrift != "";
		}

		private void partnerDatenUebernehmen(Person P, Person Vater, Person Mutter, string Beruf)
		{
			// The shared placeholder for an unknown partner is never given parents, profession or
			// residence.
			if (P == Person.UnbekanntePerson)
				return;
			P.Vater = Vater;
			P.Mutter = Mutter;
			if (Beruf != "")
				P.Beruf = Beruf;
			// The same Wohnadresse value is assigned to both partners whenever it is filled.
			if (WohnadresseAngegeben)
				P.Wohnadresse = Wohnadresse;
		}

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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Both parent pickers on each partner tab use the same positions (96 and 152) and tab
		/// indexes; this works only because they sit on different tab pages.
		/// </summary>
		private void InitializeComponent()
		{
			this.personControlBraut = new Genea.Eingabe.PersonAuswahlControl();
			this.personControlBraeutigam = new Genea.Eingabe.PersonAuswahlControl();
			this.personControlBrautVater = new Genea.Eingabe.PersonAuswahlControl();
			this.personControlBrautMutter = new Genea.Eingabe.PersonAuswahlControl();
			this.personControlBraeutigamVater = new Genea.Eingabe.PersonAuswahlControl();
			this.personControlBraeutigamMutter = new Genea.Eingabe.PersonAuswahlControl();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonAbbrechen = new System.Windows.Forms.Button();
			this.labelNachnameNachHochzeitBraut = new System.Windows.Forms.Label();
			this.textBoxNachnameNachHochzeitBraut = new Genea.Eingabe.NameTextBox();
			this.textBoxBerufBraut = new Genea.Eingabe.GetrimmteAlphaTextBox();
			this.labelBerufBraut = new System.Windows.Forms.Label();
			this.labelNeuerNachnameBraeutigam = new System.Windows.Forms.Label();
			this.textBoxNachnameNachHochzeitBraeutigam = new Genea.Eingabe.NameTextBox();
			this.textBoxBerufBraeutigam = new Genea.Eingabe.GetrimmteAlphaTextBox();
			this.labelBerufBraeutigam = new System.Windows.Forms.Label();
			this.datumControlHeirat = new Genea.Eingabe.DatumControl();
			this.labelJahr = new System.Windows.Forms.Label();
			this.labelMonat = new System.Windows.Forms.Label();
			this.labelTag = new System.Windows.Forms.Label();
			this.groupBoxWohnort = new System.Windows.Forms.GroupBox();
			this.adressControlWohnort = new Genea.Eingabe.AdressControl();
			this.tabControlDaten = new System.Windows.Forms.TabControl();
			this.tabPageHeirat = new System.Windows.Forms.TabPage();
			this.tabPageBraut = new System.Windows.Forms.TabPage();
			this.tabPageBraeutigam = new System.Windows.Forms.TabPage();
			this.buttonWeiter = new System.Windows.Forms.Button();
			this.buttonZurueck = new System.Windows.Forms.Button();
			this.groupBoxWohnort.SuspendLayout();
			this.tabControlDaten.SuspendLayout();
			this.tabPageHeirat.SuspendLayout();
			this.tabPageBraut.SuspendLayout();
			this.tabPageBraeutigam.SuspendLayout();
			this.SuspendLayout();
			// 
			// personControlBraut
			// 
			this.personControlBraut.Bezeichnung = "Braut:";
			this.personControlBraut.Location = new System.Drawing.Point(8, 8);
			this.personControlBraut.Name = "personControlBraut";
			this.personControlBraut.Person = null;
			this.personControlBraut.Size = new System.Drawing.Size(328, 40);
			this.personControlBraut.SuchFensterTitel = "Person auswählen";
			this.personControlBraut.TabIndex = 1;
			this.personControlBraut.ZeigeUnbekanntePerson = true;
			this.personControlBraut.PersonWirdAusgewaehlt += new Genea.Eingabe.PersonControlAuswahlEvent(this.personControlBraut_PersonWirdAusgewaehlt);
			this.personControlBraut.PersonGeaendert += new System.EventHandler(this.personControlBraut_PersonGeaendert);
			// 
			// personControlBraeutigam
			// 
			this.personControlBraeutigam.Bezeichnung = "Bräutigam:";
			this.personControlBraeutigam.Location = new System.Drawing.Point(8, 48);
			this.personControlBraeutigam.Name = "personControlBraeutigam";
			this.personControlBraeutigam.Person = null;
			this.personControlBraeutigam.Size = new System.Drawing.Size(328, 40);
			this.personControlBraeutigam.SuchFensterTitel = "Person auswählen";
			this.personControlBraeutigam.TabIndex = 2;
			this.personControlBraeutigam.ZeigeUnbekanntePerson = true;
			this.personControlBraeutigam.PersonWirdAusgewaehlt += new Genea.Eingabe.PersonControlAuswahlEvent(this.personControlBraeutigam_PersonWirdAusgewaehlt);
			this.personControlBraeutigam.PersonGeaendert += new System.EventHandler(this.personControlBraeutigam_PersonGeaendert);
			// 
			// personControlBrautVater
			// 
			this.personControlBrautVater.Bezeichnung = "Vater:";
			this.personControlBrautVater.Location = new System.Drawing.Point(8, 96);
			this.personControlBrautVater.Name = "personControlBrautVater";
			this.personControlBrautVater.Person = null;
			this.personControlBrautVater.Size = new System.Drawing.Size(328, 40);
			this.personControlBrautVater.SuchFensterTitel = "Person auswählen";
			this.personControlBrautVater.TabIndex = 3;
			this.personControlBrautVater.ZeigeUnbekanntePerson = true;
			this.personControlBrautVater.PersonWirdAusgewaehlt += new Genea.Eingabe.PersonControlAuswahlEvent(this.personControlBrautVater_PersonWirdAusgewaehlt);
			this.personControlBrautVater.PersonGeaendert += new System.EventHandler(this.personControlBrautVater_PersonGeaendert);
			// 
			// personControlBrautMutter
			// 
			this.personControlBrautMutter.Bezeichnung = "Mutter:";
			this.personControlBrautMutter.Location = new System.Drawing.Point(8, 152);
			this.personControlBrautMutter.Name = "personControlBrautMutter";
			this.personControlBrautMutter.Person = null;
			this.personControlBrautMutter.Size = new System.Drawing.Size(328, 40);
			this.personControlBrautMutter.SuchFensterTitel = "Person auswählen";
			this.personControlBrautMutter.TabIndex = 4;
			this.personControlBrautMutter.ZeigeUnbekanntePerson = true;
			this.personControlBrautMutter.PersonWirdAusgewaehlt += new Genea.Eingabe.PersonControlAuswahlEvent(this.personControlBrautMutter_PersonWirdAusgewaehlt);
			this.personControlBrautMutter.PersonGeaendert += new System.EventHandler(this.personControlBrautMutter_PersonGeaendert);
			// 
			// personControlBraeutigamVater
			// 
			this.personControlBraeutigamVater.Bezeichnung = "Vater:";
			this.personControlBraeutigamVater.Location = new System.Drawing.Point(8, 96);
			this.personControlBraeutigamVater.Name = "personControlBraeutigamVater";
			this.personControlBraeutigamVater.Person = null;
			this.personControlBraeutigamVater.Size = new System.Drawing.Size(328, 40);
			this.personControlBraeutigamVater.SuchFensterTitel = "Person auswählen";
			this.personControlBraeutigamVater.TabIndex = 3;
			this.personControlBraeutigamVater.ZeigeUnbekanntePerson = true;
			this.personControlBraeutigamVater.PersonWirdAusgewaehlt += new Genea.Eingabe.PersonControlAuswahlEvent(this.personControlBraeutigamVater_PersonWirdAusgewaehlt);
			this.personControlBraeutigamVater.PersonGeaendert += new System.EventHandler(this.personControlBraeutigamVater_PersonGeaendert);
			// 
			// personControlBraeutigamMutter
			// 
			this.personControlBraeutigamMutter.Bezeichnung = "Mutter:";
			this.personControlBraeutigamMutter.Location = new System.Drawing.Point(8, 152);
			this.personControlBraeutigamMutter.Name = "personControlBraeutigamMutter";
			this.personControlBraeutigamMutter.Person = null;
			this.personControlBraeutigamMutter.Size = new System.Drawing.Size(328, 40);
			this.personControlBraeutigamMutter.SuchFensterTitel = "Person auswählen";
			this.personControlBraeutigamMutter.TabIndex = 4;
			this.personControlBraeutigamMutter.ZeigeUnbekanntePerson = true;
			this.personControlBraeutigamMutter.PersonWirdAusgewaehlt += new Genea.Eingabe.PersonControlAuswahlEvent(this.personControlBraeutigamMutter_PersonWirdAusgewaehlt);
			this.personControlBraeutigamMutter.PersonGeaendert += new System.EventHandler(this.personControlBraeutigamMutter_PersonGeaendert);
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(368, 32);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(144, 23);
			this.buttonOk.TabIndex = 4;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonAbbrechen
			// 
			this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAbbrechen.Location = new System.Drawing.Point(368, 64);
			this.buttonAbbrechen.Name = "buttonAbbrechen";
			this.buttonAbbrechen.Size = new System.Drawing.Size(144, 23);
			this.buttonAbbrechen.TabIndex = 5;
			this.buttonAbbrechen.Text = "Abbrechen";
			// 
			// labelNachnameNachHochzeitBraut
			// 
			this.labelNachnameNachHochzeitBraut.AutoSize = true;
			this.labelNachnameNachHochzeitBraut.Location = new System.Drawing.Point(8, 8);
			this.labelNachnameNachHochzeitBraut.Name = "labelNachnameNachHochzeitBraut";
			this.labelNachnameNachHochzeitBraut.Size = new System.Drawing.Size(137, 16);
			this.labelNachnameNachHochzeitBraut.TabIndex = 38;
			this.labelNachnameNachHochzeitBraut.Text = "Nachname nach Hochzeit:";
			// 
			// textBoxNachnameNachHochzeitBraut
			// 
			this.textBoxNachnameNachHochzeitBraut.Location = new System.Drawing.Point(8, 24);
			this.textBoxNachnameNachHochzeitBraut.Name = "textBoxNachnameNachHochzeitBraut";
			this.textBoxNachnameNachHochzeitBraut.Size = new System.Drawing.Size(240, 20);
			this.textBoxNachnameNachHochzeitBraut.TabIndex = 1;
			this.textBoxNachnameNachHochzeitBraut.Text = "";
			// 
			// textBoxBerufBraut
			// 
			this.textBoxBerufBraut.Location = new System.Drawing.Point(8, 64);
			this.textBoxBerufBraut.Name = "textBoxBerufBraut";
			this.textBoxBerufBraut.Size = new System.Drawing.Size(240, 20);
			this.textBoxBerufBraut.TabIndex = 2;
			this.textBoxBerufBraut.Text = "";
			this.textBoxBerufBraut.TextChanged += new System.EventHandler(this.textBoxBerufBraut_TextChanged);
			// 
			// labelBerufBraut
			// 
			this.labelBerufBraut.AutoSize = true;
			this.labelBerufBraut.Location = new System.Drawing.Point(8, 48);
			this.labelBerufBraut.Name = "labelBerufBraut";
			this.labelBerufBraut.Size = new System.Drawing.Size(34, 16);
			this.labelBerufBraut.TabIndex = 36;
			this.labelBerufBraut.Text = "Beruf:";
			// 
			// labelNeuerNachnameBraeutigam
			// 
			this.labelNeuerNachnameBraeutigam.AutoSize = true;
			this.labelNeuerNachnameBraeutigam.Location = new System.Drawing.Point(8, 8);
			this.labelNeuerNachnameBraeutigam.Name = "labelNeuerNachnameBraeutigam";
			this.labelNeuerNachnameBraeutigam.Size = new System.Drawing.Size(137, 16);
			this.labelNeuerNachnameBraeutigam.TabIndex = 40;
			this.labelNeuerNachnameBraeutigam.Text = "Nachname nach Hochzeit:";
			// 
			// textBoxNachnameNachHochzeitBraeutigam
			// 
			this.textBoxNachnameNachHochzeitBraeutigam.Location = new System.Drawing.Point(8, 24);
			this.textBoxNachnameNachHochzeitBraeutigam.Name = "textBoxNachnameNachHochzeitBraeutigam";
			this.textBoxNachnameNachHochzeitBraeutigam.Size = new System.Drawing.Size(240, 20);
			this.textBoxNachnameNachHochzeitBraeutigam.TabIndex = 1;
			this.textBoxNachnameNachHochzeitBraeutigam.Text = "";
			this.textBoxNachnameNachHochzeitBraeutigam.TextChanged += new System.EventHandler(this.textBoxNachnameNachHochzeitBraeutigam_TextChanged);
			// 
			// textBoxBerufBraeutigam
			// 
			this.textBoxBerufBraeutigam.Location = new System.Drawing.Point(8, 64);
			this.textBoxBerufBraeutigam.Name = "textBoxBerufBraeutigam";
			this.textBoxBerufBraeutigam.Size = new System.Drawing.Size(240, 20);
			this.textBoxBerufBraeutigam.TabIndex = 2;
			this.textBoxBerufBraeutigam.Text = "";
			// 
			// labelBerufBraeutigam
			// 
			this.labelBerufBraeutigam.AutoSize = true;
			this.labelBerufBraeutigam.Location = new System.Drawing.Point(8, 48);
			this.labelBerufBraeutigam.Name = "labelBerufBraeutigam";
			this.labelBerufBraeutigam.Size = new System.Drawing.Size(34, 16);
			this.labelBerufBraeutigam.TabIndex = 38;
			this.labelBerufBraeutigam.Text = "Beruf:";
			// 
			// datumControlHeirat
			// 
			this.datumControlHeirat.Bechriftung = "Datum:";
			this.datumControlHeirat.Location = new System.Drawing.Point(24, 104);
			this.datumControlHeirat.Name = "datumControlHeirat";
			this.datumControlHeirat.Size = new System.Drawing.Size(232, 24);
			this.datumControlHeirat.TabIndex = 3;
			// 
			// labelJahr
			// 
			this.labelJahr.AutoSize = true;
			this.labelJahr.Location = new System.Drawing.Point(200, 88);
			this.labelJahr.Name = "labelJahr";
			this.labelJahr.Size = new System.Drawing.Size(26, 16);
			this.labelJahr.TabIndex = 29;
			this.labelJahr.Text = "Jahr";
			// 
			// labelMonat
			// 
			this.labelMonat.AutoSize = true;
			this.labelMonat.Location = new System.Drawing.Point(144, 88);
			this.labelMonat.Name = "labelMonat";
			this.labelMonat.Size = new System.Drawing.Size(36, 16);
			this.labelMonat.TabIndex = 30;
			this.labelMonat.Text = "Monat";
			// 
			// labelTag
			// 
			this.labelTag.AutoSize = true;
			this.labelTag.Location = new System.Drawing.Point(88, 88);
			this.labelTag.Name = "labelTag";
			this.labelTag.Size = new System.Drawing.Size(24, 16);
			this.labelTag.TabIndex = 31;
			this.labelTag.Text = "Tag";
			// 
			// groupBoxWohnort
			// 
			this.groupBoxWohnort.Controls.Add(this.adressControlWohnort);
			this.groupBoxWohnort.Location = new System.Drawing.Point(8, 136);
			this.groupBoxWohnort.Name = "groupBoxWohnort";
			this.groupBoxWohnort.Size = new System.Drawing.Size(240, 128);
			this.groupBoxWohnort.TabIndex = 4;
			this.groupBoxWohnort.TabStop = false;
			this.groupBoxWohnort.Text = "Neuer Wohnort:";
			// 
			// adressControlWohnort
			// 
			this.adressControlWohnort.Anschrift = "";
			this.adressControlWohnort.Location = new System.Drawing.Point(8, 16);
			this.adressControlWohnort.Name = "adressControlWohnort";
			this.adressControlWohnort.Ortsname = "";
			this.adressControlWohnort.PLZ = ((long)(0));
			this.adressControlWohnort.Size = new System.Drawing.Size(224, 104);
			this.adressControlWohnort.TabIndex = 1;
			// 
			// tabControlDaten
			// 
			this.tabControlDaten.Controls.Add(this.tabPageHeirat);
			this.tabControlDaten.Controls.Add(this.tabPageBraut);
			this.tabControlDaten.Controls.Add(this.tabPageBraeutigam);
			this.tabControlDaten.Location = new System.Drawing.Point(8, 8);
			this.tabControlDaten.Name = "tabControlDaten";
			this.tabControlDaten.SelectedIndex = 0;
			this.tabControlDaten.Size = new System.Drawing.Size(352, 296);
			this.tabControlDaten.TabIndex = 1;
			// 
			// tabPageHeirat
			// 
			this.tabPageHeirat.Controls.Add(this.personControlBraut);
			this.tabPageHeirat.Controls.Add(this.personControlBraeutigam);
			this.tabPageHeirat.Controls.Add(this.groupBoxWohnort);
			this.tabPageHeirat.Controls.Add(this.labelTag);
			this.tabPageHeirat.Controls.Add(this.labelJahr);
			this.tabPageHeirat.Controls.Add(this.datumControlHeirat);
			this.tabPageHeirat.Controls.Add(this.labelMonat);
			this.tabPageHeirat.Location = new System.Drawing.Point(4, 22);
			this.tabPageHeirat.Name = "tabPageHeirat";
			this.tabPageHeirat.Size = new System.Drawing.Size(344, 270);
			this.tabPageHeirat.TabIndex = 0;
			this.tabPageHeirat.Text = "Heirat";
			// 
			// tabPageBraut
			// 
			this.tabPageBraut.Controls.Add(this.textBoxNachnameNachHochzeitBraut);
			this.tabPageBraut.Controls.Add(this.personControlBrautVater);
			this.tabPageBraut.Controls.Add(this.textBoxBerufBraut);
			this.tabPageBraut.Controls.Add(this.labelNachnameNachHochzeitBraut);
			this.tabPageBraut.Controls.Add(this.personControlBrautMutter);
			this.tabPageBraut.Controls.Add(this.labelBerufBraut);
			this.tabPageBraut.Location = new System.Drawing.Point(4, 22);
			this.tabPageBraut.Name = "tabPageBraut";
			this.tabPageBraut.Size = new System.Drawing.Size(344, 270);
			this.tabPageBraut.TabIndex = 1;
			this.tabPageBraut.Text = "Braut";
			// 
			// tabPageBraeutigam
			// 
			this.tabPageBraeutigam.Controls.Add(this.personControlBraeutigamVater);
			this.tabPageBraeutigam.Controls.Add(this.personControlBraeutigamMutter);
			this.tabPageBraeutigam.Controls.Add(this.textBoxNachnameNachHochzeitBraeutigam);
			this.tabPageBraeutigam.Controls.Add(this.labelNeuerNachnameBraeutigam);
			this.tabPageBraeutigam.Controls.Add(this.textBoxBerufBraeutigam);
			this.tabPageBraeutigam.Controls.Add(this.labelBerufBraeutigam);
			this.tabPageBraeutigam.Location = new System.Drawing.Point(4, 22);
			this.tabPageBraeutigam.Name = "tabPageBraeutigam";
			this.tabPageBraeutigam.Size = new System.Drawing.Size(344, 270);
			this.tabPageBraeutigam.TabIndex = 2;
			this.tabPageBraeutigam.Text = "Bräutigam";
			// 
			// buttonWeiter
			// 
			this.buttonWeiter.Location = new System.Drawing.Point(368, 248);
			this.buttonWeiter.Name = "buttonWeiter";
			this.buttonWeiter.TabIndex = 2;
			this.buttonWeiter.Text = "Weiter";
			this.buttonWeiter.Click += new System.EventHandler(this.buttonWeiter_Click);
			// 
			// buttonZurueck
			// 
			this.buttonZurueck.Location = new System.Drawing.Point(368, 280);
			this.buttonZurueck.Name = "buttonZurueck";
			this.buttonZurueck.TabIndex = 3;
			this.buttonZurueck.Text = "Zurück";
			this.buttonZurueck.Click += new System.EventHandler(this.buttonZurueck_Click);
			// 
			// HeiratsDatenBearbeitenDialog
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonAbbrechen;
			this.ClientSize = new System.Drawing.Size(522, 311);
			this.Controls.Add(this.buttonZurueck);
			this.Controls.Add(this.buttonWeiter);
			this.Controls.Add(this.tabControlDaten);
			this.Controls.Add(this.buttonAbbrechen);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HeiratsDatenBearbeitenDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Heiratsdaten (anlegen | bearbeiten)";
			this.Load += new System.EventHandler(this.HeiratsDatenBearbeitenDialog_Load);
			groupBoxWohnort.ResumeLayout(false);
			tabControlDaten.ResumeLayout(false);
			tabPageHeirat.ResumeLayout(false);
			tabPageBraut.ResumeLayout(false);
			tabPageBraeutigam.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void personControlBraut_PersonGeaendert(object sender, System.EventArgs e)
		{
			PersonAuswahlControl PAC=sender as PersonAuswahlControl;
			Person P=PAC.Person;
			// Selecting a bride replaces whatever parents were chosen on the bride tab. Her
			// surname box is left as it is.
			personControlBrautMutter.Person=P.Mutter;
			personControlBrautVater.Person=P.Vater;
		}

		private void personControlBraeutigam_PersonGeaendert(object sender, System.EventArgs e)
		{
			PersonAuswahlControl PAC=sender as PersonAuswahlControl;
			Person P=PAC.Person;
			personControlBraeutigamMutter.Person=P.Mutter;
			personControlBraeutigamVater.Person=P.Vater;
			// The groom's current surname goes into both surname boxes. Any surname the user typed
			// is therefore overwritten each time the groom changes.
			textBoxNachnameNachHochzeitBraeutigam.Text=P.Nachname;
			textBoxNachnameNachHochzeitBraut.Text=P.Nachname;
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			
		}

		private void personControlBrautVater_PersonGeaendert(object sender, System.EventArgs e)
		{
		
		}

		private void personControlBrautMutter_PersonGeaendert(object sender, System.EventArgs e)
		{
		
		}

		private void personControlBraeutigamVater_PersonGeaendert(object sender, System.EventArgs e)
		{
		
		}

		private void personControlBraeutigamMutter_PersonGeaendert(object sender, System.EventArgs e)
		{
		
		}

		private void HeiratsDatenBearbeitenDialog_Load(object sender, System.EventArgs e)
		{
		
		}

		private void textBoxNachnameNachHochzeitBraeutigam_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void textBoxBerufBraut_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void personControlBraeutigamVater_PersonWirdAusgewaehlt(object sender, PersonControlAuswahlEventArgs e)
		{
			// The father is presumed to carry the groom's birth surname, so it is offered as both
			// his birth surname and his current surname.
			e.NachnameBeiGeburt=personControlBraeutigam.Person.NachnameBeiGeburt;
			e.Nachname=personControlBraeutigam.Person.NachnameBeiGeburt;
			e.Geschlecht=Geschlecht.Maennlich;
		}

		private void personControlBraeutigamMutter_PersonWirdAusgewaehlt(object sender, PersonControlAuswahlEventArgs e)
		{
			// Unlike the father, the mother gets the groom's birth surname only as her current
			// surname; her birth surname is left unset.
			e.Nachname=personControlBraeutigam.Person.NachnameBeiGeburt;
			e.Geschlecht=Geschlecht.Weiblich;
		}

		private void personControlBrautVater_PersonWirdAusgewaehlt(object sender, PersonControlAuswahlEventArgs e)
		{
			e.NachnameBeiGeburt=personControlBraut.Person.NachnameBeiGeburt;
			e.Nachname=personControlBraut.Person.NachnameBeiGeburt;
			e.Geschlecht=Geschlecht.Maennlich;
		}

		/// <summary>
		/// The bride's mother gets the bride's birth surname as her current surname only, and
		/// female gender.
		/// </summary>
		private void personControlBrautMutter_PersonWirdAusgewaehlt(object sender, PersonControlAuswahlEventArgs e)
		{
			e.Nachname=personControlBraut.Person.NachnameBeiGeburt;
			e.Geschlecht=Geschlecht.Weiblich;
		}

		private void buttonWeiter_Click(object sender, System.EventArgs e)
		{
			// Moves forward one tab but not past the last. With three tabs, index 2 is Count-1, so
			// pressing Weiter on the groom tab changes nothing.
			if (tabControlDaten.SelectedIndex<(tabControlDaten.TabPages.Count-1))
				tabControlDaten.SelectedIndex+=1;
		}

		private void buttonZurueck_Click(object sender, System.EventArgs e)
		{
			// Moves back one tab and stops at the Heirat tab (index 0).
			if (tabControlDaten.SelectedIndex>0)
				tabControlDaten.SelectedIndex-=1;
		}

		private void personControlBraut_PersonWirdAusgewaehlt(object sender, Genea.Eingabe.PersonControlAuswahlEventArgs e)
		{
			// A new search for the bride is preset to female; no surname is suggested.
			e.Geschlecht=Geschlecht.Weiblich;
		}

		private void personControlBraeutigam_PersonWirdAusgewaehlt(object sender, Genea.Eingabe.PersonControlAuswahlEventArgs e)
		{
			// A new search for the groom is preset to male; no surname is suggested.
			e.Geschlecht=Geschlecht.Maennlich;
		}
	}
}
