/*
 * Runs a dialog where the user enters what is known about a person, searches for similar stored
 * persons and picks one from a result list. The constructor builds the controls and then assigns
 * the ImExporterSet. Its setter passes the set on to the parent and partner pickers and the
 * address control, and the constructor then rejects a set whose person source is unavailable. A
 * search builds a pattern Person from the entered values, hands it to the importer's
 * LadeAehnlicheObjekte and turns each returned Person into a row tagged with that Person. OK is
 * enabled only while a row is selected, and the Person property reads that row's tag.
 */
namespace Genea.Eingabe
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class PersonAuswahlDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listViewPersonen;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderVater;
		private System.Windows.Forms.ColumnHeader columnHeaderMutter;
		private System.Windows.Forms.ColumnHeader columnHeaderWahrscheinlichkeit;
		private System.Windows.Forms.GroupBox groupBoxDaten;
		private System.Windows.Forms.Label labelTag;
		private System.Windows.Forms.Label labelMonat;
		private System.Windows.Forms.Label labelJahr;
		private Genea.Eingabe.GetrimmteAlphaTextBox textBoxBeruf;
		private System.Windows.Forms.Label labelBeruf;
		private Genea.Eingabe.NameTextBox textBoxVorname;
		private System.Windows.Forms.Label labelVorname;
		private Genea.Eingabe.NameTextBox textBoxNachname;
		private System.Windows.Forms.Label labelNachname;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonAbbrechen;
		private Genea.Eingabe.PersonAuswahlControl personControlVater;
		private Genea.Eingabe.PersonAuswahlControl personControlMutter;
		private System.Windows.Forms.ContextMenu contextMenuPerson;
		private System.Windows.Forms.MenuItem menuItemPersonDetailsZeigen;
		private System.Windows.Forms.ColumnHeader columnHeaderGeburtsDatumOrt;
		private Genea.Eingabe.DatumControl datumControlGeburt;
		private Genea.Eingabe.DatumControl datumControlTaufe;
		private Genea.Eingabe.DatumControl datumControlTod;
		private System.Windows.Forms.Label labelGeschlecht;
		private Genea.Eingabe.AdressControl adressControlWohnort;
		private Genea.Eingabe.PersonAuswahlControl personControlPartner;
		private Genea.Eingabe.GeschlechtControl geschlechtControl;
		private System.Windows.Forms.Button buttonPersonenSuchen;
		private Genea.Eingabe.NameTextBox textBoxNachnameBeiGeburt;
		private System.Windows.Forms.Label labelNachnameBeiGeburt;
		/// <summary>
		/// Replaced with a new form on each "Details anzeigen" click; nothing here closes the
		/// earlier one.
		/// </summary>
		private PersonDetailForm personDetailForm;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Genea.ImExport.ImExporterSet imExporterSet;
		/// <summary>
		/// Defaults to true, so the unknown-person row appears unless the caller clears this before
		/// the dialog loads.
		/// </summary>
		private bool zeigeUnbekanntePerson = true;

		public PersonAuswahlDialog(Genea.ImExport.ImExporterSet ImExporterSet)
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
			//
			InitializeComponent();

			// Must follow InitializeComponent, because the setter writes into the picker and
			// address controls created there.
			this.ImExporterSet = ImExporterSet;
			// The controls are already wired when this throws, but the caller receives no usable
			// dialog and has to handle QuelleNichtVerfuegbarException.
			if(!ImExporterSet.PersonImporter.QuelleIstVerfuegbar)
				throw new Genea.ImExport.QuelleNichtVerfuegbarException();
		}
		#region Properties
		public Genea.ImExport.ImExporterSet ImExporterSet
		{
			get
			{
				return imExporterSet;	
			}
			// A null value throws at value.OrtImporter after the three pickers have already been
			// set to null.
			set
			{
				imExporterSet = value;
				personControlVater.ImExporterSet = value;
				personControlMutter.ImExporterSet = value;
				personControlPartner.ImExporterSet = value;
				adressControlWohnort.OrtImporter = value.OrtImporter;
			}
		}
		public Person Person
		{
			get
			{
				// MultiSelect is off, so the loop sees at most one item. The result is null when
				// nothing is selected or when the tag is not a Person.
				Person p = null;
				foreach(ListViewItem item in this.listViewPersonen.SelectedItems)
					p = item.Tag as Person;
				return p;
			}
		}

		public string Vorname
		{
			get
			{
				return  textBoxVorname.Text;
			}
			set
			{
				textBoxVorname.Text = value;
			}
		}

		public string Nachname
		{
			get
			{
				return  textBoxNachname.Text;
			}
			set
			{
				textBoxNachname.Text = value;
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

		public string NachnameBeiGeburt
		{
			get
			{
				return  textBoxNachnameBeiGeburt.Text;
			}
			set
			{
				textBoxNachnameBeiGeburt.Text = value;
			}
		}

		public Person Vater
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

		public Person Mutter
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

		public string Beruf
		{
			get
			{
				return  textBoxBeruf.Text;
			}
			set
			{
				textBoxBeruf.Text = value;
			}
		}

		public Adresse Wohnadresse
		{
			get
			{
				return adressControlWohnort.Adresse;
			}
			set
			{
				adressControlWohnort.Adresse = value;
			}
		}
		public Datum GeburtsDatum
		{
			get
			{
				return datumControlGeburt.Datum;
			}
			set
			{
				datumControlGeburt.Datum = value;
			}
		}
		public Datum Taufdatum
		{
			get
			{
				return datumControlTaufe.Datum;
			}
			set
			{
				datumControlTaufe.Datum = value;
			}
		}
		public Datum Sterbedatum
		{
			get
			{
				return datumControlTod.Datum;
			}
			set
			{
				datumControlTod.Datum = value;
			}
		}
		
		public Person Partner
		{
			get
			{
				return this.personControlPartner.Person;
			}
			set
			{
				this.personControlPartner.Person = value;
			}
		}

		/// <summary>
		/// This flag is read by the search and by Load, whose list starts with the unknown person
		/// only where the caller allows it.
		/// </summary>
		public bool ZeigeUnbekanntePerson		{
			get
			{
				return zeigeUnbekanntePerson;
			}
			set
			{
				zeigeUnbekanntePerson = value;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Clearing the list drops any selection, so OK is disabled here until a new row is chosen.
		/// </summary>
		private void personenSuchen()
		{
			this.listViewPersonen.Items.Clear();
			this.buttonOk.Enabled = false;

			//Unbekannte Person
			if(this.ZeigeUnbekanntePerson)
				this.listViewPersonen.Items.Add(personToListViewItem(Genea.Person.UnbekanntePerson));

			//Person erzeugen
			Person p = new Person();
			// This Person is only a search pattern filled from the input controls. It is not
			// stored by this method.
			p.Vorname = this.Vorname;
			p.NachnameBeiGeburt = this.NachnameBeiGeburt;
			p.Nachname = this.Nachname;
			p.Wohnadresse = this.Wohnadresse;
			p.Beruf = this.Beruf;
			p.Geburtsdatum = this.GeburtsDatum;
			p.Taufdatum = this.Taufdatum;
			p.Sterbedatum = this.Sterbedatum;
			p.Geschlecht = this.Geschlecht;
			p.Vater = this.Vater;
			p.Mutter = this.Mutter;
			p.ImExporterSet = this.ImExporterSet;
			//Benötigt für Suche in Heiraten
			p.Heiraten = new ArrayList(); 
			// One Heirat is always created first and then kept or discarded below. When a partner
			// is chosen, gender decides whether the pattern is bride or groom. Any gender other
			// than male or female drops the marriage even with a partner set.
			p.Heiraten.Add(new Heirat());
			((Heirat)p.Heiraten[0]).ImExporterSet = ImExporterSet;
			// Only a chosen partner narrows the search to persons married to that partner.
			if(this.Partner == Genea.Person.UnbekanntePerson)
				p.Heiraten = new ArrayList();
			else if(p.Geschlecht == Geschlecht.Maennlich)
			{
				((Heirat)p.Heiraten[0]).Braut = this.Partner;
				((Heirat)p.Heiraten[0]).Braeutigam = p;
			}
			else if(p.Geschlecht == Geschlecht.Weiblich)
			{
				((Heirat)p.Heiraten[0]).Braut = p;
				((Heirat)p.Heiraten[0]).Braeutigam = this.Partner;
			}
			else
				p.Heiraten = new ArrayList(); //Leere Liste
			
			//Personen laden
			ArrayList pl = this.ImExporterSet.PersonImporter.LadeAehnlicheObjekte(p);

			//Items in Liste einfügen
			Person p2;
			// Entries that are not a Person are skipped.
			foreach(object entry in pl)
			{
				p2 = entry as Person;	//Lieber p2 mit as casten und auf null prüfen
				if(p2 == null)
					continue;

				// Each row keeps its Person in Tag, which the Person property and the details menu
				// rely on.
				this.listViewPersonen.Items.Add(this.personToListViewItem(p2));
			}
		}
		/// <summary>
		/// Builds the row columns in header order: name, birth date and place, father, mother,
		/// probability. With birth place X, the second column reads "&lt;date&gt; in X". With an
		/// empty place name it reads the date alone.
		/// </summary>
		private ListViewItem personToListViewItem(Person P)
		{
			ListViewItem item = new ListViewItem(P.Name);
			string datum = P.Geburtsdatum.ToString();
			if(P.Geburtsadresse.Ort.Name != "")
				datum += " in " + P.Geburtsadresse.Ort.Name;
			item.SubItems.Add(datum);
			item.SubItems.Add(P.Vater.ToString());
			item.SubItems.Add(P.Mutter.ToString());
			// The probability column is the constant "1" for every row.
			item.SubItems.Add(System.Convert.ToInt32(1).ToString());
			item.Tag = P;
			return item;
		}
		#endregion
		#region Dispose, InitializeComponent
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true. The base class always
			// runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// OK starts disabled and returns DialogResult.OK. Abbrechen returns Cancel, and both are
		/// also bound to Enter and Escape through AcceptButton and CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewPersonen = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGeburtsDatumOrt = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderVater = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMutter = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderWahrscheinlichkeit = new System.Windows.Forms.ColumnHeader();
			this.contextMenuPerson = new System.Windows.Forms.ContextMenu();
			this.menuItemPersonDetailsZeigen = new System.Windows.Forms.MenuItem();
			this.groupBoxDaten = new System.Windows.Forms.GroupBox();
			this.geschlechtControl = new Genea.Eingabe.GeschlechtControl();
			this.personControlPartner = new Genea.Eingabe.PersonAuswahlControl();
			this.labelGeschlecht = new System.Windows.Forms.Label();
			this.datumControlTod = new Genea.Eingabe.DatumControl();
			this.datumControlTaufe = new Genea.Eingabe.DatumControl();
			this.datumControlGeburt = new Genea.Eingabe.DatumControl();
			this.personControlMutter = new Genea.Eingabe.PersonAuswahlControl();
			this.personControlVater = new Genea.Eingabe.PersonAuswahlControl();
			this.textBoxNachnameBeiGeburt = new Genea.Eingabe.NameTextBox();
			this.labelNachnameBeiGeburt = new System.Windows.Forms.Label();
			this.adressControlWohnort = new Genea.Eingabe.AdressControl();
			this.labelTag = new System.Windows.Forms.Label();
			this.labelMonat = new System.Windows.Forms.Label();
			this.labelJahr = new System.Windows.Forms.Label();
			this.textBoxBeruf = new Genea.Eingabe.GetrimmteAlphaTextBox();
			this.labelBeruf = new System.Windows.Forms.Label();
			this.textBoxVorname = new Genea.Eingabe.NameTextBox();
			this.labelVorname = new System.Windows.Forms.Label();
			this.textBoxNachname = new Genea.Eingabe.NameTextBox();
			this.labelNachname = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonAbbrechen = new System.Windows.Forms.Button();
			this.buttonPersonenSuchen = new System.Windows.Forms.Button();
			this.groupBoxDaten.SuspendLayout();
			this.SuspendLayout();
			// 
			// listViewPersonen
			// 
			this.listViewPersonen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnHeaderName,
																								this.columnHeaderGeburtsDatumOrt,
																								this.columnHeaderVater,
																								this.columnHeaderMutter,
																								this.columnHeaderWahrscheinlichkeit});
			this.listViewPersonen.ContextMenu = this.contextMenuPerson;
			this.listViewPersonen.FullRowSelect = true;
			this.listViewPersonen.HideSelection = false;
			this.listViewPersonen.Location = new System.Drawing.Point(8, 344);
			this.listViewPersonen.MultiSelect = false;
			this.listViewPersonen.Name = "listViewPersonen";
			this.listViewPersonen.Size = new System.Drawing.Size(648, 160);
			this.listViewPersonen.TabIndex = 2;
			this.listViewPersonen.View = System.Windows.Forms.View.Details;
			this.listViewPersonen.SelectedIndexChanged += new System.EventHandler(this.listViewPersonen_SelectedIndexChanged);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 150;
			// 
			// columnHeaderGeburtsDatumOrt
			// 
			this.columnHeaderGeburtsDatumOrt.Text = "Geburtsdatum und -ort";
			this.columnHeaderGeburtsDatumOrt.Width = 137;
			// 
			// columnHeaderVater
			// 
			this.columnHeaderVater.Text = "Vater";
			this.columnHeaderVater.Width = 126;
			// 
			// columnHeaderMutter
			// 
			this.columnHeaderMutter.Text = "Mutter";
			this.columnHeaderMutter.Width = 125;
			// 
			// columnHeaderWahrscheinlichkeit
			// 
			this.columnHeaderWahrscheinlichkeit.Text = "Wahrscheinlichkeit";
			this.columnHeaderWahrscheinlichkeit.Width = 102;
			// 
			// contextMenuPerson
			// 
			this.contextMenuPerson.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItemPersonDetailsZeigen});
			// 
			// menuItemPersonDetailsZeigen
			// 
			this.menuItemPersonDetailsZeigen.Index = 0;
			this.menuItemPersonDetailsZeigen.Text = "Details anzeigen";
			this.menuItemPersonDetailsZeigen.Click += new System.EventHandler(this.menuItemPersonDetailsZeigen_Click);
			// 
			// groupBoxDaten
			// 
			this.groupBoxDaten.Controls.Add(this.geschlechtControl);
			this.groupBoxDaten.Controls.Add(this.personControlPartner);
			this.groupBoxDaten.Controls.Add(this.labelGeschlecht);
			this.groupBoxDaten.Controls.Add(this.datumControlTod);
			this.groupBoxDaten.Controls.Add(this.datumControlTaufe);
			this.groupBoxDaten.Controls.Add(this.datumControlGeburt);
			this.groupBoxDaten.Controls.Add(this.personControlMutter);
			this.groupBoxDaten.Controls.Add(this.personControlVater);
			this.groupBoxDaten.Controls.Add(this.textBoxNachnameBeiGeburt);
			this.groupBoxDaten.Controls.Add(this.labelNachnameBeiGeburt);
			this.groupBoxDaten.Controls.Add(this.adressControlWohnort);
			this.groupBoxDaten.Controls.Add(this.labelTag);
			this.groupBoxDaten.Controls.Add(this.labelMonat);
			this.groupBoxDaten.Controls.Add(this.labelJahr);
			this.groupBoxDaten.Controls.Add(this.textBoxBeruf);
			this.groupBoxDaten.Controls.Add(this.labelBeruf);
			this.groupBoxDaten.Controls.Add(this.textBoxVorname);
			this.groupBoxDaten.Controls.Add(this.labelVorname);
			this.groupBoxDaten.Controls.Add(this.textBoxNachname);
			this.groupBoxDaten.Controls.Add(this.labelNachname);
			this.groupBoxDaten.Location = new System.Drawing.Point(8, 8);
			this.groupBoxDaten.Name = "groupBoxDaten";
			this.groupBoxDaten.Size = new System.Drawing.Size(648, 328);
			this.groupBoxDaten.TabIndex = 1;
			this.groupBoxDaten.TabStop = false;
			this.groupBoxDaten.Text = "Daten:";
			// 
			// geschlechtControl
			// 
			this.geschlechtControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.geschlechtControl.Location = new System.Drawing.Point(384, 136);
			this.geschlechtControl.Name = "geschlechtControl";
			this.geschlechtControl.Size = new System.Drawing.Size(121, 21);
			this.geschlechtControl.TabIndex = 9;
			// 
			// personControlPartner
			// 
			this.personControlPartner.Bezeichnung = "Verheiratet mit:";
			this.personControlPartner.ImExporterSet = null;
			this.personControlPartner.Location = new System.Drawing.Point(8, 264);
			this.personControlPartner.Name = "personControlPartner";
			this.personControlPartner.Person = null;
			this.personControlPartner.Size = new System.Drawing.Size(632, 56);
			this.personControlPartner.SuchFensterTitel = "Person auswählen";
			this.personControlPartner.TabIndex = 12;
			this.personControlPartner.ZeigeUnbekanntePerson = true;
			// 
			// labelGeschlecht
			// 
			this.labelGeschlecht.AutoSize = true;
			this.labelGeschlecht.Location = new System.Drawing.Point(384, 120);
			this.labelGeschlecht.Name = "labelGeschlecht";
			this.labelGeschlecht.Size = new System.Drawing.Size(64, 16);
			this.labelGeschlecht.TabIndex = 29;
			this.labelGeschlecht.Text = "Geschlecht:";
			// 
			// datumControlTod
			// 
			this.datumControlTod.Bechriftung = "Sterbedatum:";
			this.datumControlTod.Location = new System.Drawing.Point(384, 88);
			this.datumControlTod.Name = "datumControlTod";
			this.datumControlTod.Size = new System.Drawing.Size(256, 24);
			this.datumControlTod.TabIndex = 8;
			// 
			// datumControlTaufe
			// 
			this.datumControlTaufe.Bechriftung = "Taufdatum:";
			this.datumControlTaufe.Location = new System.Drawing.Point(392, 64);
			this.datumControlTaufe.Name = "datumControlTaufe";
			this.datumControlTaufe.Size = new System.Drawing.Size(248, 24);
			this.datumControlTaufe.TabIndex = 7;
			// 
			// datumControlGeburt
			// 
			this.datumControlGeburt.Bechriftung = "Geburtsdatum:";
			this.datumControlGeburt.Location = new System.Drawing.Point(376, 40);
			this.datumControlGeburt.Name = "datumControlGeburt";
			this.datumControlGeburt.Size = new System.Drawing.Size(264, 24);
			this.datumControlGeburt.TabIndex = 6;
			// 
			// personControlMutter
			// 
			this.personControlMutter.Bezeichnung = "Mutter:";
			this.personControlMutter.ImExporterSet = null;
			this.personControlMutter.Location = new System.Drawing.Point(8, 216);
			this.personControlMutter.Name = "personControlMutter";
			this.personControlMutter.Person = null;
			this.personControlMutter.Size = new System.Drawing.Size(632, 40);
			this.personControlMutter.SuchFensterTitel = "Mutter von ...";
			this.personControlMutter.TabIndex = 11;
			this.personControlMutter.ZeigeUnbekanntePerson = true;
			// 
			// personControlVater
			// 
			this.personControlVater.Bezeichnung = "Vater:";
			this.personControlVater.ImExporterSet = null;
			this.personControlVater.Location = new System.Drawing.Point(8, 168);
			this.personControlVater.Name = "personControlVater";
			this.personControlVater.Person = null;
			this.personControlVater.Size = new System.Drawing.Size(632, 40);
			this.personControlVater.SuchFensterTitel = "Vater von ...";
			this.personControlVater.TabIndex = 10;
			this.personControlVater.ZeigeUnbekanntePerson = true;
			// 
			// textBoxNachnameBeiGeburt
			// 
			this.textBoxNachnameBeiGeburt.Location = new System.Drawing.Point(8, 88);
			this.textBoxNachnameBeiGeburt.Name = "textBoxNachnameBeiGeburt";
			this.textBoxNachnameBeiGeburt.Size = new System.Drawing.Size(176, 20);
			this.textBoxNachnameBeiGeburt.TabIndex = 2;
			this.textBoxNachnameBeiGeburt.Text = "";
			// 
			// labelNachnameBeiGeburt
			// 
			this.labelNachnameBeiGeburt.AutoSize = true;
			this.labelNachnameBeiGeburt.Location = new System.Drawing.Point(8, 72);
			this.labelNachnameBeiGeburt.Name = "labelNachnameBeiGeburt";
			this.labelNachnameBeiGeburt.Size = new System.Drawing.Size(118, 16);
			this.labelNachnameBeiGeburt.TabIndex = 20;
			this.labelNachnameBeiGeburt.Text = "Nachname bei Geburt:";
			// 
			// adressControlWohnort
			// 
			this.adressControlWohnort.Anschrift = "";
			this.adressControlWohnort.Location = new System.Drawing.Point(192, 24);
			this.adressControlWohnort.Name = "adressControlWohnort";
			this.adressControlWohnort.OrtImporter = null;
			this.adressControlWohnort.Ortsname = "";
			this.adressControlWohnort.PLZ = ((long)(0));
			this.adressControlWohnort.Size = new System.Drawing.Size(184, 96);
			this.adressControlWohnort.TabIndex = 4;
			// 
			// labelTag
			// 
			this.labelTag.AutoSize = true;
			this.labelTag.Location = new System.Drawing.Point(464, 24);
			this.labelTag.Name = "labelTag";
			this.labelTag.Size = new System.Drawing.Size(24, 16);
			this.labelTag.TabIndex = 18;
			this.labelTag.Text = "Tag";
			// 
			// labelMonat
			// 
			this.labelMonat.AutoSize = true;
			this.labelMonat.Location = new System.Drawing.Point(528, 24);
			this.labelMonat.Name = "labelMonat";
			this.labelMonat.Size = new System.Drawing.Size(36, 16);
			this.labelMonat.TabIndex = 17;
			this.labelMonat.Text = "Monat";
			// 
			// labelJahr
			// 
			this.labelJahr.AutoSize = true;
			this.labelJahr.Location = new System.Drawing.Point(584, 24);
			this.labelJahr.Name = "labelJahr";
			this.labelJahr.Size = new System.Drawing.Size(26, 16);
			this.labelJahr.TabIndex = 16;
			this.labelJahr.Text = "Jahr";
			// 
			// textBoxBeruf
			// 
			this.textBoxBeruf.Location = new System.Drawing.Point(192, 136);
			this.textBoxBeruf.Name = "textBoxBeruf";
			this.textBoxBeruf.Size = new System.Drawing.Size(176, 20);
			this.textBoxBeruf.TabIndex = 5;
			this.textBoxBeruf.Text = "";
			// 
			// labelBeruf
			// 
			this.labelBeruf.AutoSize = true;
			this.labelBeruf.Location = new System.Drawing.Point(192, 120);
			this.labelBeruf.Name = "labelBeruf";
			this.labelBeruf.Size = new System.Drawing.Size(34, 16);
			this.labelBeruf.TabIndex = 14;
			this.labelBeruf.Text = "Beruf:";
			// 
			// textBoxVorname
			// 
			this.textBoxVorname.Location = new System.Drawing.Point(8, 136);
			this.textBoxVorname.Name = "textBoxVorname";
			this.textBoxVorname.Size = new System.Drawing.Size(176, 20);
			this.textBoxVorname.TabIndex = 3;
			this.textBoxVorname.Text = "";
			// 
			// labelVorname
			// 
			this.labelVorname.AutoSize = true;
			this.labelVorname.Location = new System.Drawing.Point(8, 120);
			this.labelVorname.Name = "labelVorname";
			this.labelVorname.Size = new System.Drawing.Size(53, 16);
			this.labelVorname.TabIndex = 2;
			this.labelVorname.Text = "Vorname:";
			// 
			// textBoxNachname
			// 
			this.textBoxNachname.Location = new System.Drawing.Point(8, 40);
			this.textBoxNachname.Name = "textBoxNachname";
			this.textBoxNachname.Size = new System.Drawing.Size(176, 20);
			this.textBoxNachname.TabIndex = 1;
			this.textBoxNachname.Text = "";
			// 
			// labelNachname
			// 
			this.labelNachname.AutoSize = true;
			this.labelNachname.Location = new System.Drawing.Point(8, 24);
			this.labelNachname.Name = "labelNachname";
			this.labelNachname.Size = new System.Drawing.Size(62, 16);
			this.labelNachname.TabIndex = 0;
			this.labelNachname.Text = "Nachname:";
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Enabled = false;
			this.buttonOk.Location = new System.Drawing.Point(664, 16);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(144, 23);
			this.buttonOk.TabIndex = 3;
			this.buttonOk.Text = "OK";
			// 
			// buttonAbbrechen
			// 
			this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAbbrechen.Location = new System.Drawing.Point(664, 48);
			this.buttonAbbrechen.Name = "buttonAbbrechen";
			this.buttonAbbrechen.Size = new System.Drawing.Size(144, 23);
			this.buttonAbbrechen.TabIndex = 4;
			this.buttonAbbrechen.Text = "Abbrechen";
			// 
			// buttonPersonenSuchen
			// 
			this.buttonPersonenSuchen.Location = new System.Drawing.Point(664, 88);
			this.buttonPersonenSuchen.Name = "buttonPersonenSuchen";
			this.buttonPersonenSuchen.Size = new System.Drawing.Size(144, 23);
			this.buttonPersonenSuchen.TabIndex = 5;
			this.buttonPersonenSuchen.Text = "Personen suchen";
			this.buttonPersonenSuchen.Click += new System.EventHandler(this.buttonPersonenSuchen_Click);
			// 
			// PersonAuswahlDialog
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonAbbrechen;
			this.ClientSize = new System.Drawing.Size(818, 509);
			this.Controls.Add(this.buttonPersonenSuchen);
			this.Controls.Add(this.buttonAbbrechen);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.listViewPersonen);
			this.Controls.Add(this.groupBoxDaten);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PersonAuswahlDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Person auswählen";
			this.Load += new System.EventHandler(this.PersonAuswahlDialog_Load);
			this.groupBoxDaten.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Events
		/// <summary>
		/// Keeps OK in step with the selection, so the dialog cannot be confirmed without a chosen
		/// row.
		/// </summary>
		private void listViewPersonen_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//OK anklickbar?
			if(this.listViewPersonen.SelectedItems.Count > 0)
				this.buttonOk.Enabled = true;
			else
				this.buttonOk.Enabled = false;
		}

		/// <summary>
		/// Before the first search the list holds at most this unknown-person row. Each search
		/// clears it and adds it again under the same flag.
		/// </summary>
		private void PersonAuswahlDialog_Load(object sender, System.EventArgs e)
		{
			if(this.ZeigeUnbekanntePerson)
				this.listViewPersonen.Items.Add(this.personToListViewItem(Genea.Person.UnbekanntePerson));
		}

		private void buttonPersonenSuchen_Click(object sender, System.EventArgs e)
		{
			this.personenSuchen();
		}

		private void menuItemPersonDetailsZeigen_Click(object sender, System.EventArgs e)
		{
			// Opens a non-modal detail window for the selected row. When nothing is selected,
			// this.Person passes null.
			personDetailForm = new PersonDetailForm(this.Person);
			personDetailForm.Show();
		}
	}
		#endregion
}
