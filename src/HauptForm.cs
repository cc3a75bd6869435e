/*
 * Runs the main window of a genealogy program. It builds the menus and work area, loads user
 * settings from config.xml, opens one ODBC connection to a MySQL database and wires person,
 * marriage and place importers and exporters to that connection. Menu handlers open input dialogs
 * and store each new person or marriage either through the database or, when the exporter reports
 * its source unavailable, in in-memory transaction lists. Editing, deleting and tree creation go
 * through the shared ImExporterSet, and a created tree is drawn by the display control, whose
 * options the Darstellung tab and the Ansicht menu change. On closing, pending list entries are
 * offered for saving, the connection is closed and settings are written back.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Xml.Serialization;
using System.Data.Common;
using Genea.ImExport;
using Genea.ImExport.Datenbank;
using Genea.ImExport.ArrayList;
using Genea.Eingabe;
using Genea.Stammbaumerstellung;
using Genea.Stammbaumdarstellung;
using Genea.ImExport.GEDCOM;
using System.Runtime.Remoting.Messaging;

namespace Genea
{
	/// <summary>
	/// Summary description for HauptForm.
	/// </summary>
	
	public class HauptForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItemProgramm;
		private System.Windows.Forms.MenuItem menuItemProgrammBeenden;

		private System.Windows.Forms.MenuItem menuItemPersonendaten;
		private System.Windows.Forms.MenuItem menuItemStammbaum;
		private System.Windows.Forms.MenuItem menuItemHilfe;
		private System.Windows.Forms.MenuItem menuItemPersonendatenHeirat;
		private System.Windows.Forms.MenuItem menuItemPersonendatenSterbe;
		private System.Windows.Forms.MenuItem menuItemPersonendatenHeiratEingeben;
		private System.Windows.Forms.MenuItem menuItemPersonendatenHeiratBearbeiten;
		private System.Windows.Forms.MenuItem menuItemPersonendatenSterbeEingeben;
		private System.Windows.Forms.MenuItem menuItemPersonendatenSterbeBearbeiten;
		private System.Windows.Forms.MenuItem menuItemStammbaumErstellen;
		private System.Windows.Forms.MenuItem menuItemProgrammEinstellungen;
		private System.Windows.Forms.MenuItem menuItemPersonendatenGeb;
		private System.Windows.Forms.MenuItem menuItemPersonendatenGebEingeben;
		private System.Windows.Forms.MenuItem menuItemPersonendatenGebBearbeiten;
		private System.Windows.Forms.MenuItem menuItemBearbeiten;
		private System.Windows.Forms.MenuItem menuItemBearbeitenRueckgaengig;
		private System.Windows.Forms.MenuItem menuItemBearbeitenWiederherstellen;
		private System.Windows.Forms.MenuItem menuItemStammbaumSpeichern;
		private System.Windows.Forms.MenuItem menuItemStammbaumSpeichernBild;
		private System.Windows.Forms.MenuItem menuItemStammbaumSpeichernGEDCOM;
		private System.Windows.Forms.MenuItem menuItemHilfeUebersicht;
		private System.Windows.Forms.MenuItem menuItemHilfeUeberGenea;
		private System.Windows.Forms.MenuItem menuItemSeperator1;
		private System.Windows.Forms.MenuItem menuItemStammbaumDruckereinstellungen;
		private System.Windows.Forms.MenuItem menuItemStammbaumDruckvorschau;
		private System.Windows.Forms.MenuItem menuItemStammbaumDrucken;
		private System.Windows.Forms.MenuItem menuItemAnsicht;
		private System.Windows.Forms.MenuItem menuItemAnsichtArbeitsbereich;
		private System.Windows.Forms.MenuItem menuItemAnsichtSeperator1;
		private System.Windows.Forms.MenuItem menuItemPersonendatenSeperator1;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellung;
		/// <summary>
		/// Not attached to any menu by the designer; menuItemAnsicht_Popup adds it as the last
		/// entry of the Stammbaum-Darstellung submenu each time the Ansicht menu opens.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniert;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGebDatum;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniertSterbeDatum;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniertBeruf;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnort;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniertTaufdatum;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeschlecht;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsort;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnortAnschrift;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsortAnschrift;
		private System.Windows.Forms.MenuItem menuItemAnsichtStammbaumDarstellungBenutzerdefiniertAlter;
		private System.Windows.Forms.StatusBar statusBar;

		private System.Windows.Forms.TabControl tabControlArbeitsbereich;
		private System.Windows.Forms.TabPage tabPageArbeitsbereichPerson;
		private System.Windows.Forms.MenuItem menuItemPersonendatenPerson;
		private System.Windows.Forms.MenuItem menuItemPersonendatenPersonLoeschen;
		private System.Windows.Forms.MenuItem menuItemPersonendatenPersonBearbeiten;
		private System.Windows.Forms.MenuItem menuItemPersonendatenPersonEingeben;
		private System.Windows.Forms.Splitter splitterArbeitsbereich;

		private StammbaumDarstellungsControl stammbaumDarstellungsControl;
		/// <summary>
		/// Created in the constructor rather than the designer and docked into the Person tab; it
		/// shows the person picked in the tree.
		/// </summary>
		private ObjektDetailControl objektDetailControl;
		private TabPage tabPageArbeitsbereich;
		/// <summary>
		/// Settings by string key: the db-* connection values, lokal-speicherort and the option-*
		/// flags. Filled with defaults, then replaced as a whole by config.xml if that loads, and
		/// written back on closing.
		/// </summary>
		private Hashtable einstellungen;
		/// <summary>
		/// Object tables keyed by int, handed to the database importer and exporter of the matching
		/// kind.
		/// </summary>
		private Hashtable personen;
		private Hashtable heiraten;
		private Hashtable orte;
		protected ObjektExporter ortExporter; 
		protected ObjektImporter ortImporter;
		protected ObjektExporter personExporter;
		protected ObjektImporter personImporter;
		protected ObjektExporter heiratExporter;
		protected ObjektImporter heiratImporter;
		/// <summary>
		/// Hold new objects stored while the database is unavailable; the ArrayList exporters
		/// append to them, and HauptForm_Closing offers their contents for saving.
		/// </summary>
		private ArrayList ortTransaktionen;
		private ArrayList personTransaktionen;
		private ArrayList heiratTransaktionen;
		private ObjektImporter heiratTransaktionsImporter;
		private ObjektImporter ortTransaktionsImporter;
		private ObjektImporter personTransaktionsImporter;

		private ObjektExporter heiratTransaktionsExporter;
		private ObjektExporter ortTransaktionsExporter;
		private ObjektExporter personTransaktionsExporter;
		/// <summary>
		/// imExporterSet bundles the database importer and exporter sets; dialogs, new objects and
		/// tree creation all receive this one instance.
		/// </summary>
		protected ImporterSet importerSet;
		protected ExporterSet exporterSet;
		protected ImExporterSet imExporterSet;

		/// <summary>
		/// The single connection shared by all database importers and exporters; a reconnect closes
		/// and reopens this same object.
		/// </summary>
		private OdbcConnection datenbankVerbindung = null;
		/// <summary>
		/// Maps each ConnectionState to the status bar text; the Closed text also serves as the
		/// message when a data source is unavailable.
		/// </summary>
		private Hashtable datenbankStatusTexte;
		private StammbaumDarstellungOptionenAuswahlControl stammbaumDarstellungOptionenAuswahlControl;

		/// <summary>
		/// Named display presets offered in the Stammbaum-Darstellung submenu, in list order.
		/// </summary>
		private ArrayList stammbaumDarstellungenVoreinstellungen;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Order matters here: the settings must exist before zurDatenbankVerbinden reads them, and
		/// the status texts must exist before it writes the status bar.
		/// </summary>
		public HauptForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Defaults are set first. If config.xml loads, its table replaces them entirely, so a
			// key missing from the file is also missing afterwards instead of falling back to its
			// default.
			benutzereinstellungenDefaultWerteSetzen();
			benutzereinstellungenLaden();

			// The tree display and the "Darstellung" tab share one options object; the "Person"
			// tab shows the person clicked in the tree.
			stammbaumDarstellungsControl.DarstellungsOptionen = stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen;
			stammbaumDarstellungOptionenAuswahlControl.OptionenGeaendert += new EventHandler(stammbaumDarstellungOptionenAuswahlControl_OptionenGeaendert);
			objektDetailControl = new ObjektDetailControl();
			objektDetailControl.Dock = DockStyle.Fill;
			tabPageArbeitsbereichPerson.Controls.Add(objektDetailControl);
			stammbaumDarstellungsControl.PersonAusgewaehlt += new EventHandler(stammbaumDarstellungsControl_PersonAusgewaehlt);

			personen = new Hashtable();//<int,Person>
			heiraten = new Hashtable();//<int,Heirat>
			orte = new Hashtable();//<int,Ort>
			datenbankVerbindung = new OdbcConnection();

			// InfoMessage shows each driver message in a box; StateChange keeps the status bar
			// text in step with the connection state.
			datenbankVerbindung.InfoMessage += new OdbcInfoMessageEventHandler(datenbankVerbindung_InfoMessage);
			datenbankVerbindung.StateChange += new StateChangeEventHandler(datenbankVerbindung_StateChange);

			datenbankStatusTexte = new Hashtable();
			datenbankStatusTexte.Add(ConnectionState.Broken,"Verbindung zur Datenbank abgebrochen");
			datenbankStatusTexte.Add(ConnectionState.Closed,"Keine Verbindung zur Datenbank");
			datenbankStatusTexte.Add(ConnectionState.Connecting,"Verbindung zur Datenbank wird aufgebaut");
			datenbankStatusTexte.Add(ConnectionState.Executing,"Verbindung zur Datenbank aufgebaut, Datenbank arbeitet");
			datenbankStatusTexte.Add(ConnectionState.Fetching,"Verbindung zur Datenbank aufgebaut, Daten werden abgerufen");
			datenbankStatusTexte.Add(ConnectionState.Open,"Verbindung zur Datenbank aufgebaut");

			// zurDatenbankVerbinden opens the OdbcConnection created above, so the InfoMessage and
			// StateChange handlers stay attached to the one connection the program uses.
			zurDatenbankVerbinden();

			// The offline lists must exist before the ArrayList importers and exporters below wrap
			// them.
			ortTransaktionen = new ArrayList();
			personTransaktionen = new ArrayList();
			heiratTransaktionen = new ArrayList();
			
			// The exporters and importers share the one connection, which a reconnect through the
			// settings dialog opens again with the new settings.
			ortExporter = new OrtDatenbankExporter(datenbankVerbindung, orte);
			ortImporter = new OrtDatenbankImporter(datenbankVerbindung, orte);
			heiratExporter = new HeiratDatenbankExporter(datenbankVerbindung,heiraten);
			heiratImporter = new HeiratDatenbankImporter(datenbankVerbindung,heiraten);
			personExporter = new PersonDatenbankExporter(datenbankVerbindung,personen);
			personImporter = new PersonDatenbankImporter(datenbankVerbindung,personen);

			// Each set takes its three members in person, marriage, place order.
			importerSet = new ImporterSet(personImporter,heiratImporter,ortImporter);
			exporterSet = new ExporterSet(personExporter,heiratExporter,ortExporter);

			imExporterSet = new ImExporterSet(importerSet,exporterSet);
	
			// Each database importer gets a reference to the combined set that contains it.
			personImporter.ImExporterSet = imExporterSet;
			heiratImporter.ImExporterSet = imExporterSet;
			ortImporter.ImExporterSet = imExporterSet;
			

			// Each ArrayList importer and exporter pair works on the same list of its kind.
			heiratTransaktionsImporter = new ObjektArrayListImporter(heiratTransaktionen);
			ortTransaktionsImporter = new ObjektArrayListImporter(ortTransaktionen);
			personTransaktionsImporter = new ObjektArrayListImporter(personTransaktionen);

			heiratTransaktionsExporter = new ObjektArrayListExporter(heiratTransaktionen);
			ortTransaktionsExporter = new ObjektArrayListExporter(ortTransaktionen);
			personTransaktionsExporter = new ObjektArrayListExporter(personTransaktionen);

			// Two presets follow. Bildschirmdarstellung shows age, birth date, birth place and
			// death date; Druck shows occupation, birth date, birth place, death date and
			// residence. All other flags keep the StammbaumDarstellungOptionen defaults.
			stammbaumDarstellungenVoreinstellungen = new System.Collections.ArrayList();

			StammbaumDarstellungOptionen optionen = new StammbaumDarstellungOptionen();
			optionen.Name = "Bildschirmdarstellung";
			optionen.AlterAnzeigen = true;
			optionen.GeburtsdatumAnzeigen = true;
			optionen.GeburtsortAnzeigen = true;
			optionen.SterbedatumAnzeigen = true;


			this.stammbaumDarstellungenVoreinstellungen.Add(optionen);

			optionen = new StammbaumDarstellungOptionen();
			optionen.Name = "Druck";
			optionen.BerufAnzeigen = true;
			optionen.GeburtsdatumAnzeigen = true;
			optionen.GeburtsortAnzeigen = true;
			optionen.SterbedatumAnzeigen = true;
			optionen.WohnortAnzeigen = true;

			this.stammbaumDarstellungenVoreinstellungen.Add(optionen);

			Console.Out.WriteLine("Initialisierung im \"HauptForm\"-Konstruktor abgeschlossen.");
		}


		/// <summary>
		/// Builds the ODBC string from the settings and opens the connection. A failure is caught:
		/// the status bar shows the Closed text and the message goes to the console, so the form
		/// still starts without a database.
		/// </summary>
		private void zurDatenbankVerbinden() 
		{
			// Server, port, user name and password are read from einstellungen and spliced into the ODBC
			// string unescaped. A value containing ';' or '}' would therefore change the string's
			// structure. The database name is fixed to genea.
			try
			{	string connectionString = "DRIVER={MySQL ODBC 3.51 Driver};SERVER="+einstellungen["db-server"]+";PORT="+einstellungen["db-port"]+";DATABASE=genea;UID=" + einstellungen["db-benutzername"] + ";PASSWORD=" + einstellungen["db-passwort"] + ";OPTION=3";
				datenbankVerbindung.ConnectionString = connectionString;
				// Opening raises StateChange, whose handler already sets the status text; the next
				// line then sets the Open text directly.
				datenbankVerbindung.Open();
				statusBar.Text = datenbankStatusTexte[ConnectionState.Open].ToString();
			}
			catch(Exception e)
			{
				statusBar.Text = datenbankStatusTexte[ConnectionState.Closed].ToString();
				Console.WriteLine(e.Message);

			}

		}
		/// <summary>
		/// Creates a fresh table with the connection defaults, the program folder as the local
		/// storage path, sibling display on and half-sibling display off.
		/// </summary>
		private void benutzereinstellungenDefaultWerteSetzen()
		
		{
			einstellungen = new Hashtable();

			einstellungen.Add("db-server","localhost");
			einstellungen.Add("db-port","3306");
			einstellungen.Add("db-benutzername","genea");
			einstellungen.Add("db-passwort","DB_PASSWORT_PLACEHOLDER");
			einstellungen.Add("lokal-speicherort",Application.StartupPath);
			einstellungen.Add("option-geschwister-anzeigen", true);
			einstellungen.Add("option-halbgeschwister-anzeigen", false);
		}
		/// <summary>
		/// Closing also raises StateChange, so the handler sets the Closed text as well.
		/// </summary>
		private void datenbankVerbindungTrennen() 
		{   datenbankVerbindung.Close();
			statusBar.Text = "Keine Verbindung zur Datenbank";
		}

		/// <summary>
		/// Exposes the database person importer, not the offline list importer.
		/// </summary>
		public ObjektImporter PersonImporter
		{
			get
			{
				return this.personImporter;
			}
		}
		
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HauptForm));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItemProgramm = new System.Windows.Forms.MenuItem();
			this.menuItemProgrammEinstellungen = new System.Windows.Forms.MenuItem();
			this.menuItemProgrammBeenden = new System.Windows.Forms.MenuItem();
			this.menuItemBearbeiten = new System.Windows.Forms.MenuItem();
			this.menuItemBearbeitenRueckgaengig = new System.Windows.Forms.MenuItem();
			this.menuItemBearbeitenWiederherstellen = new System.Windows.Forms.MenuItem();
			this.menuItemStammbaum = new System.Windows.Forms.MenuItem();
			this.menuItemStammbaumErstellen = new System.Windows.Forms.MenuItem();
			this.menuItemStammbaumSpeichern = new System.Windows.Forms.MenuItem();
			this.menuItemStammbaumSpeichernBild = new System.Windows.Forms.MenuItem();
			this.menuItemStammbaumSpeichernGEDCOM = new System.Windows.Forms.MenuItem();
			this.menuItemSeperator1 = new System.Windows.Forms.MenuItem();
			this.menuItemStammbaumDruckereinstellungen = new System.Windows.Forms.MenuItem();
			this.menuItemStammbaumDruckvorschau = new System.Windows.Forms.MenuItem();
			this.menuItemStammbaumDrucken = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendaten = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenGeb = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenGebEingeben = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenGebBearbeiten = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenHeirat = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenHeiratEingeben = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenHeiratBearbeiten = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenSterbe = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenSterbeEingeben = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenSterbeBearbeiten = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenSeperator1 = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenPerson = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenPersonEingeben = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenPersonBearbeiten = new System.Windows.Forms.MenuItem();
			this.menuItemPersonendatenPersonLoeschen = new System.Windows.Forms.MenuItem();
			this.menuItemAnsicht = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtArbeitsbereich = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtSeperator1 = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellung = new System.Windows.Forms.MenuItem();
			this.menuItemHilfe = new System.Windows.Forms.MenuItem();
			this.menuItemHilfeUebersicht = new System.Windows.Forms.MenuItem();
			this.menuItemHilfeUeberGenea = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniert = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGebDatum = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertSterbeDatum = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertBeruf = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnort = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnortAnschrift = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsort = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsortAnschrift = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertTaufdatum = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeschlecht = new System.Windows.Forms.MenuItem();
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertAlter = new System.Windows.Forms.MenuItem();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.tabControlArbeitsbereich = new System.Windows.Forms.TabControl();
			this.tabPageArbeitsbereichPerson = new System.Windows.Forms.TabPage();
			this.tabPageArbeitsbereich = new System.Windows.Forms.TabPage();
			this.stammbaumDarstellungOptionenAuswahlControl = new StammbaumDarstellungOptionenAuswahlControl();
			this.splitterArbeitsbereich = new System.Windows.Forms.Splitter();
			this.stammbaumDarstellungsControl = new Genea.Stammbaumdarstellung.StammbaumDarstellungsControl();
			this.tabControlArbeitsbereich.SuspendLayout();
			this.tabPageArbeitsbereich.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemProgramm,
																					 this.menuItemBearbeiten,
																					 this.menuItemStammbaum,
																					 this.menuItemPersonendaten,
																					 this.menuItemAnsicht,
																					 this.menuItemHilfe});
			// 
			// menuItemProgramm
			// 
			this.menuItemProgramm.Index = 0;
			this.menuItemProgramm.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItemProgrammEinstellungen,
																							  this.menuItemProgrammBeenden});
			this.menuItemProgramm.Text = "Programm";
			// 
			// menuItemProgrammEinstellungen
			// 
			this.menuItemProgrammEinstellungen.Index = 0;
			this.menuItemProgrammEinstellungen.Text = "Einstellungen...";
			this.menuItemProgrammEinstellungen.Click += new System.EventHandler(this.menuItemProgrammEinstellungen_Click);
			// 
			// menuItemProgrammBeenden
			// 
			this.menuItemProgrammBeenden.Index = 1;
			this.menuItemProgrammBeenden.Text = "Beenden";
			this.menuItemProgrammBeenden.Click += new System.EventHandler(this.menuItemProgrammBeenden_Click);
			// 
			// menuItemBearbeiten
			// 
			this.menuItemBearbeiten.Index = 1;
			this.menuItemBearbeiten.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuItemBearbeitenRueckgaengig,
																								this.menuItemBearbeitenWiederherstellen});
			this.menuItemBearbeiten.Text = "Bearbeiten";
			// 
			// menuItemBearbeitenRueckgaengig
			// 
			this.menuItemBearbeitenRueckgaengig.Enabled = false;
			this.menuItemBearbeitenRueckgaengig.Index = 0;
			this.menuItemBearbeitenRueckgaengig.Text = "Rückgängig";
			this.menuItemBearbeitenRueckgaengig.Click += new System.EventHandler(this.menuItemBearbeitenRueckgaengig_Click);
			// 
			// menuItemBearbeitenWiederherstellen
			// 
			this.menuItemBearbeitenWiederherstellen.Enabled = false;
			this.menuItemBearbeitenWiederherstellen.Index = 1;
			this.menuItemBearbeitenWiederherstellen.Text = "Wiederherstellen";
			this.menuItemBearbeitenWiederherstellen.Click += new System.EventHandler(this.menuItemBearbeitenWiederherstellen_Click);
			// 
			// menuItemStammbaum
			// 
			this.menuItemStammbaum.Index = 2;
			this.menuItemStammbaum.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItemStammbaumErstellen,
																							   this.menuItemStammbaumSpeichern,
																							   this.menuItemSeperator1,
																							   this.menuItemStammbaumDruckereinstellungen,
																							   this.menuItemStammbaumDruckvorschau,
																							   this.menuItemStammbaumDrucken});
			this.menuItemStammbaum.Text = "Stammbaum";
			// 
			// menuItemStammbaumErstellen
			// 
			this.menuItemStammbaumErstellen.Index = 0;
			this.menuItemStammbaumErstellen.Text = "Erstellen...";
			this.menuItemStammbaumErstellen.Click += new System.EventHandler(this.menuItemStammbaumErstellen_Click);
			// 
			// menuItemStammbaumSpeichern
			// 
			this.menuItemStammbaumSpeichern.Enabled = false;
			this.menuItemStammbaumSpeichern.Index = 1;
			this.menuItemStammbaumSpeichern.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										this.menuItemStammbaumSpeichernBild,
																										this.menuItemStammbaumSpeichernGEDCOM});
			this.menuItemStammbaumSpeichern.Text = "Speichern";
			// 
			// menuItemStammbaumSpeichernBild
			// 
			this.menuItemStammbaumSpeichernBild.Enabled = false;
			this.menuItemStammbaumSpeichernBild.Index = 0;
			this.menuItemStammbaumSpeichernBild.Text = "Als Bild...";
			// 
			// menuItemStammbaumSpeichernGEDCOM
			// 
			this.menuItemStammbaumSpeichernGEDCOM.Enabled = false;
			this.menuItemStammbaumSpeichernGEDCOM.Index = 1;
			this.menuItemStammbaumSpeichernGEDCOM.Text = "Im GEDCOM-Format...";
			this.menuItemStammbaumSpeichernGEDCOM.Click += new System.EventHandler(this.menuItemStammbaumSpeichernGEDCOM_Click);
			// 
			// menuItemSeperator1
			// 
			this.menuItemSeperator1.Index = 2;
			this.menuItemSeperator1.Text = "-";
			// 
			// menuItemStammbaumDruckereinstellungen
			// 
			this.menuItemStammbaumDruckereinstellungen.Index = 3;
			this.menuItemStammbaumDruckereinstellungen.Text = "Druckereinstellungen...";
			// 
			// menuItemStammbaumDruckvorschau
			// 
			this.menuItemStammbaumDruckvorschau.Enabled = false;
			this.menuItemStammbaumDruckvorschau.Index = 4;
			this.menuItemStammbaumDruckvorschau.Text = "Druckvorschau...";
			// 
			// menuItemStammbaumDrucken
			// 
			this.menuItemStammbaumDrucken.Enabled = false;
			this.menuItemStammbaumDrucken.Index = 5;
			this.menuItemStammbaumDrucken.Text = "Drucken...";
			// 
			// menuItemPersonendaten
			// 
			this.menuItemPersonendaten.Index = 3;
			this.menuItemPersonendaten.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.menuItemPersonendatenGeb,
																								   this.menuItemPersonendatenHeirat,
																								   this.menuItemPersonendatenSterbe,
																								   this.menuItemPersonendatenSeperator1,
																								   this.menuItemPersonendatenPerson});
			this.menuItemPersonendaten.Text = "Personendaten";
			// 
			// menuItemPersonendatenGeb
			// 
			this.menuItemPersonendatenGeb.Index = 0;
			this.menuItemPersonendatenGeb.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									 this.menuItemPersonendatenGebEingeben,
																									 this.menuItemPersonendatenGebBearbeiten});
			this.menuItemPersonendatenGeb.Text = "Geburts- / Taufdaten";
			// 
			// menuItemPersonendatenGebEingeben
			// 
			this.menuItemPersonendatenGebEingeben.Index = 0;
			this.menuItemPersonendatenGebEingeben.Text = "Eingeben...";
			this.menuItemPersonendatenGebEingeben.Click += new System.EventHandler(this.menuItemPersonendatenGebEingeben_Click);
			// 
			// menuItemPersonendatenGebBearbeiten
			// 
			this.menuItemPersonendatenGebBearbeiten.Index = 1;
			this.menuItemPersonendatenGebBearbeiten.Text = "Bearbeiten...";
			this.menuItemPersonendatenGebBearbeiten.Click += new System.EventHandler(this.menuItemPersonendatenGebBearbeiten_Click);
			// 
			// menuItemPersonendatenHeirat
			// 
			this.menuItemPersonendatenHeirat.Index = 1;
			this.menuItemPersonendatenHeirat.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										 this.menuItemPersonendatenHeiratEingeben,
																										 this.menuItemPersonendatenHeiratBearbeiten});
			this.menuItemPersonendatenHeirat.Text = "Heiratsdaten";
			// 
			// menuItemPersonendatenHeiratEingeben
			// 
			this.menuItemPersonendatenHeiratEingeben.Index = 0;
			this.menuItemPersonendatenHeiratEingeben.Text = "Eingeben...";
			this.menuItemPersonendatenHeiratEingeben.Click += new System.EventHandler(this.menuItemPersonendatenHeiratEingeben_Click);
			// 
			// menuItemPersonendatenHeiratBearbeiten
			// 
			this.menuItemPersonendatenHeiratBearbeiten.Index = 1;
			this.menuItemPersonendatenHeiratBearbeiten.Text = "Bearbeiten...";
			this.menuItemPersonendatenHeiratBearbeiten.Click += new System.EventHandler(this.menuItemPersonendatenHeiratBearbeiten_Click);
			// 
			// menuItemPersonendatenSterbe
			// 
			this.menuItemPersonendatenSterbe.Index = 2;
			this.menuItemPersonendatenSterbe.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										 this.menuItemPersonendatenSterbeEingeben,
																										 this.menuItemPersonendatenSterbeBearbeiten});
			this.menuItemPersonendatenSterbe.Text = "Sterbedaten";
			// 
			// menuItemPersonendatenSterbeEingeben
			// 
			this.menuItemPersonendatenSterbeEingeben.Index = 0;
			this.menuItemPersonendatenSterbeEingeben.Text = "Eingeben...";
			this.menuItemPersonendatenSterbeEingeben.Click += new System.EventHandler(this.menuItemPersonendatenSterbeEingeben_Click);
			// 
			// menuItemPersonendatenSterbeBearbeiten
			// 
			this.menuItemPersonendatenSterbeBearbeiten.Index = 1;
			this.menuItemPersonendatenSterbeBearbeiten.Text = "Bearbeiten...";
			this.menuItemPersonendatenSterbeBearbeiten.Click += new System.EventHandler(this.menuItemPersonendatenSterbeBearbeiten_Click);
			// 
			// menuItemPersonendatenSeperator1
			// 
			this.menuItemPersonendatenSeperator1.Index = 3;
			this.menuItemPersonendatenSeperator1.Text = "-";
			// 
			// menuItemPersonendatenPerson
			// 
			this.menuItemPersonendatenPerson.Index = 4;
			this.menuItemPersonendatenPerson.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										 this.menuItemPersonendatenPersonEingeben,
																										 this.menuItemPersonendatenPersonBearbeiten,
																										 this.menuItemPersonendatenPersonLoeschen});
			this.menuItemPersonendatenPerson.Text = "Gesamte Person";
			// 
			// menuItemPersonendatenPersonEingeben
			// 
			this.menuItemPersonendatenPersonEingeben.Index = 0;
			this.menuItemPersonendatenPersonEingeben.Text = "Eingeben...";
			this.menuItemPersonendatenPersonEingeben.Click += new System.EventHandler(this.menuItemPersonendatenPersonEingeben_Click);
			// 
			// menuItemPersonendatenPersonBearbeiten
			// 
			this.menuItemPersonendatenPersonBearbeiten.Index = 1;
			this.menuItemPersonendatenPersonBearbeiten.Text = "Bearbeiten...";
			this.menuItemPersonendatenPersonBearbeiten.Click += new System.EventHandler(this.menuItemPersonendatenPersonBearbeiten_Click);
			// 
			// menuItemPersonendatenPersonLoeschen
			// 
			this.menuItemPersonendatenPersonLoeschen.Index = 2;
			this.menuItemPersonendatenPersonLoeschen.Text = "Löschen...";
			this.menuItemPersonendatenPersonLoeschen.Click += new System.EventHandler(this.menuItemPersonendatenPersonLoeschen_Click);
			// 
			// menuItemAnsicht
			// 
			this.menuItemAnsicht.Index = 4;
			this.menuItemAnsicht.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItemAnsichtArbeitsbereich,
																							 this.menuItemAnsichtSeperator1,
																							 this.menuItemAnsichtStammbaumDarstellung});
			this.menuItemAnsicht.Text = "Ansicht";
			this.menuItemAnsicht.Popup += new System.EventHandler(this.menuItemAnsicht_Popup);
			// 
			// menuItemAnsichtArbeitsbereich
			// 
			this.menuItemAnsichtArbeitsbereich.Checked = true;
			this.menuItemAnsichtArbeitsbereich.Index = 0;
			this.menuItemAnsichtArbeitsbereich.Text = "Arbeitsbereich anzeigen";
			this.menuItemAnsichtArbeitsbereich.Click += new System.EventHandler(this.menuItemAnsichtArbeitsbereich_Click);
			// 
			// menuItemAnsichtSeperator1
			// 
			this.menuItemAnsichtSeperator1.Index = 1;
			this.menuItemAnsichtSeperator1.Text = "-";
			// 
			// menuItemAnsichtStammbaumDarstellung
			// 
			this.menuItemAnsichtStammbaumDarstellung.Index = 2;
			this.menuItemAnsichtStammbaumDarstellung.Text = "Stammbaum-Darstellung";
			// 
			// menuItemHilfe
			// 
			this.menuItemHilfe.Index = 5;
			this.menuItemHilfe.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menuItemHilfeUebersicht,
																						   this.menuItemHilfeUeberGenea});
			this.menuItemHilfe.Text = "Hilfe";
			// 
			// menuItemHilfeUebersicht
			// 
			this.menuItemHilfeUebersicht.Index = 0;
			this.menuItemHilfeUebersicht.Text = "Hilfe-Übersicht...";
			// 
			// menuItemHilfeUeberGenea
			// 
			this.menuItemHilfeUeberGenea.Index = 1;
			this.menuItemHilfeUeberGenea.Text = "Über Genea...";
			this.menuItemHilfeUeberGenea.Click += new System.EventHandler(this.menuItemHilfeUeberGenea_Click);
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniert
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniert.Index = -1;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniert.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																  this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGebDatum,
																																  this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertSterbeDatum,
																																  this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertBeruf,
																																  this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnort,
																																  this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnortAnschrift,
																																  this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsort,
																																  this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsortAnschrift,
																																  this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertTaufdatum,
																																  this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeschlecht,
																																  this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertAlter});
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniert.Text = "Benutzerdefiniert";
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGebDatum
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGebDatum.Index = 0;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGebDatum.Text = "Geburtsdatum";
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGebDatum.Click += new System.EventHandler(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGebDatum_Click);
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniertSterbeDatum
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertSterbeDatum.Index = 1;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertSterbeDatum.Text = "Sterbedatum";
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertSterbeDatum.Click += new System.EventHandler(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertSterbeDatum_Click);
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniertBeruf
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertBeruf.Index = 2;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertBeruf.Text = "Beruf";
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertBeruf.Click += new System.EventHandler(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertBeruf_Click);
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnort
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnort.Index = 3;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnort.Text = "Wohnort";
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnort.Click += new System.EventHandler(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnort_Click);
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnortAnschrift
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnortAnschrift.Index = 4;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnortAnschrift.Text = "Anschrift im Wohnort";
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnortAnschrift.Click += new System.EventHandler(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnortAnschrift_Click);
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsort
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsort.Index = 5;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsort.Text = "Geburtsort";
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsort.Click += new System.EventHandler(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsort_Click);
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsortAnschrift
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsortAnschrift.Index = 6;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsortAnschrift.Text = "Anschrift im Geburtsort";
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsortAnschrift.Click += new System.EventHandler(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsortAnschrift_Click);
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniertTaufdatum
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertTaufdatum.Index = 7;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertTaufdatum.Text = "Taufdatum";
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertTaufdatum.Click += new System.EventHandler(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertTaufdatum_Click);
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeschlecht
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeschlecht.Index = 8;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeschlecht.Text = "Geschlecht";
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeschlecht.Click += new System.EventHandler(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeschlecht_Click);
			// 
			// menuItemAnsichtStammbaumDarstellungBenutzerdefiniertAlter
			// 
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertAlter.Index = 9;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertAlter.Text = "Alter";
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertAlter.Click += new System.EventHandler(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertAlter_Click);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 645);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(1028, 16);
			this.statusBar.TabIndex = 0;
			// 
			// tabControlArbeitsbereich
			// 
			this.tabControlArbeitsbereich.Controls.Add(this.tabPageArbeitsbereichPerson);
			this.tabControlArbeitsbereich.Controls.Add(this.tabPageArbeitsbereich);
			this.tabControlArbeitsbereich.Dock = System.Windows.Forms.DockStyle.Right;
			this.tabControlArbeitsbereich.Location = new System.Drawing.Point(828, 0);
			this.tabControlArbeitsbereich.Name = "tabControlArbeitsbereich";
			this.tabControlArbeitsbereich.SelectedIndex = 0;
			this.tabControlArbeitsbereich.Size = new System.Drawing.Size(200, 645);
			this.tabControlArbeitsbereich.TabIndex = 1;
			// 
			// tabPageArbeitsbereichPerson
			// 
			this.tabPageArbeitsbereichPerson.Location = new System.Drawing.Point(4, 22);
			this.tabPageArbeitsbereichPerson.Name = "tabPageArbeitsbereichPerson";
			this.tabPageArbeitsbereichPerson.Size = new System.Drawing.Size(192, 619);
			this.tabPageArbeitsbereichPerson.TabIndex = 0;
			this.tabPageArbeitsbereichPerson.Text = "Person";
			// 
			// tabPageArbeitsbereich
			// 
			this.tabPageArbeitsbereich.Controls.Add(this.stammbaumDarstellungOptionenAuswahlControl);
			this.tabPageArbeitsbereich.Location = new System.Drawing.Point(4, 22);
			this.tabPageArbeitsbereich.Name = "tabPageArbeitsbereich";
			this.tabPageArbeitsbereich.Size = new System.Drawing.Size(192, 619);
			this.tabPageArbeitsbereich.TabIndex = 1;
			this.tabPageArbeitsbereich.Text = "Darstellung";
			// 
			// stammbaumDarstellungOptionenAuswahlControl
			// 
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen = null;
			this.stammbaumDarstellungOptionenAuswahlControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stammbaumDarstellungOptionenAuswahlControl.Location = new System.Drawing.Point(0, 0);
			this.stammbaumDarstellungOptionenAuswahlControl.Name = "stammbaumDarstellungOptionenAuswahlControl";
			this.stammbaumDarstellungOptionenAuswahlControl.Size = new System.Drawing.Size(192, 619);
			this.stammbaumDarstellungOptionenAuswahlControl.TabIndex = 0;
			// 
			// splitterArbeitsbereich
			// 
			this.splitterArbeitsbereich.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitterArbeitsbereich.Location = new System.Drawing.Point(823, 0);
			this.splitterArbeitsbereich.Name = "splitterArbeitsbereich";
			this.splitterArbeitsbereich.Size = new System.Drawing.Size(5, 645);
			this.splitterArbeitsbereich.TabIndex = 2;
			this.splitterArbeitsbereich.TabStop = false;
			// 
			// stammbaumDarstellungsControl
			// 
			this.stammbaumDarstellungsControl.BackColor = System.Drawing.Color.White;
			this.stammbaumDarstellungsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stammbaumDarstellungsControl.Location = new System.Drawing.Point(0, 0);
			this.stammbaumDarstellungsControl.Name = "stammbaumDarstellungsControl";
			this.stammbaumDarstellungsControl.Size = new System.Drawing.Size(823, 645);
			this.stammbaumDarstellungsControl.Stammbaum = null;
			this.stammbaumDarstellungsControl.TabIndex = 3;
			// 
			// HauptForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1028, 661);
			this.Controls.Add(this.stammbaumDarstellungsControl);
			this.Controls.Add(this.splitterArbeitsbereich);
			this.Controls.Add(this.tabControlArbeitsbereich);
			this.Controls.Add(this.statusBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu;
			this.Name = "HauptForm";
			this.Text = "Genea";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.HauptForm_Closing);
			this.tabControlArbeitsbereich.ResumeLayout(false);
			this.tabPageArbeitsbereich.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the tree dialog with the sibling options taken from settings. On OK it builds and
		/// draws the tree. In every case it writes the dialog's ElementOptionen back to settings,
		/// whether or not OK was pressed.
		/// </summary>
		private void menuItemStammbaumErstellen_Click(object sender, System.EventArgs e)
		{
			Stammbaum stammbaum = null;
			StammbaumErstellenDialog stammbaumErstellenDialog = new StammbaumErstellenDialog();
			stammbaumErstellenDialog.ImExporterSet = imExporterSet;

			// Both keys must be present. They are present when the defaults were kept or when the
			// loaded config.xml holds them; otherwise this throws.
			if(!einstellungen.Contains("option-geschwister-anzeigen") || !einstellungen.Contains("option-halbgeschwister-anzeigen"))
				throw new Exception("Eine der beide Optionen \"option-geschwister-anzeigen\" oder \"option-halbgeschwister-anzeigen\" wurde nicht in die \"einstellungen\"-Hashtable geschrieben.");

			stammbaumErstellenDialog.ElementOptionen = new StammbaumElementOptionen((bool)einstellungen["option-geschwister-anzeigen"], (bool)einstellungen["option-halbgeschwister-anzeigen"]);

			if(stammbaumErstellenDialog.ShowDialog() == DialogResult.OK)
			{
				// The tree starts from the chosen person, and Erstellen runs with the database
				// importer set assigned just before it.
				stammbaum = new Stammbaum(stammbaumErstellenDialog.Person, stammbaumErstellenDialog.ElementOptionen);
				stammbaum.ImporterSet = imExporterSet.ImporterSet;
				stammbaum.Erstellen();

				// Saving is enabled only once a tree exists; the GEDCOM handler relies on this
				// when it reads the display control's Stammbaum.
				this.menuItemStammbaumSpeichern.Enabled = true;
				this.menuItemStammbaumSpeichernGEDCOM.Enabled = true;
				this.stammbaumDarstellungsControl.StammbaumZeichnen(stammbaum);
			}

			// Remove then Add replaces the value, because Add alone would throw on an existing
			// key.
			this.einstellungen.Remove("option-geschwister-anzeigen");
			this.einstellungen.Add("option-geschwister-anzeigen", stammbaumErstellenDialog.ElementOptionen.GeschwisterAnzeigen);
			this.einstellungen.Remove("option-halbgeschwister-anzeigen");
			this.einstellungen.Add("option-halbgeschwister-anzeigen", stammbaumErstellenDialog.ElementOptionen.HalbgeschwisterAnzeigen);

		}

		/// <summary>
		/// Takes the tab's current options object and redraws the existing tree with it.
		/// </summary>
		private void stammbaumDarstellungOptionenAuswahlControl_OptionenGeaendert(object sender, System.EventArgs e)
		{
			stammbaumDarstellungsControl.DarstellungsOptionen = stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen;
			stammbaumDarstellungsControl.StammbaumNeuZeichnen();
		}

		/// <summary>
		/// The sender must be a PersonDarstellungsControl. Its person fills the Person tab, which
		/// is then brought to the front.
		/// </summary>
		private void stammbaumDarstellungsControl_PersonAusgewaehlt(object sender, System.EventArgs e)
		{
			objektDetailControl.personAnzeigen(((PersonDarstellungsControl)sender).Person);
			tabControlArbeitsbereich.SelectedTab = tabPageArbeitsbereichPerson;
		}

		private void menuItemProgrammBeenden_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Shows the birth-data dialog for one new person after another until it is closed with
		/// anything but OK.
		/// </summary>
		private void menuItemPersonendatenGebEingeben_Click(object sender, System.EventArgs e)
		{

			
			DialogResult result;
			do
			{

				GeburtsdatenBearbeitenDialog geburtsdatenBearbeitenDialog = new GeburtsdatenBearbeitenDialog();
				geburtsdatenBearbeitenDialog.ImExporterSet= imExporterSet;
				result =  geburtsdatenBearbeitenDialog.ShowDialog();

				if(result == DialogResult.OK)
				{

					// Every field comes from the dialog; either parent may be
					// Person.UnbekanntePerson, which the offline branch skips.
					Person person = new Person();
					person.Vater = geburtsdatenBearbeitenDialog.Vater;
					person.Mutter = geburtsdatenBearbeitenDialog.Mutter;
					person.Vorname = geburtsdatenBearbeitenDialog.Vorname;
					person.NachnameBeiGeburt = geburtsdatenBearbeitenDialog.Nachname;
					person.Geschlecht = geburtsdatenBearbeitenDialog.Geschlecht;
					person.Geburtsdatum = geburtsdatenBearbeitenDialog.Geburtsdatum;
					person.Taufdatum = geburtsdatenBearbeitenDialog.Taufdatum;
					person.Geburtsadresse = geburtsdatenBearbeitenDialog.Geburtsadresse;
					person.ImExporterSet = imExporterSet;
					
					// Testet, ob die Datenbank verfügbar ist. Falls ja, wird die Person direkt ub die Datenbank geschrieben. Ist keine Datenbank verfügbar,
					// wird auf ein Objektarray zurückgegriffen.
					if(personExporter.QuelleIstVerfuegbar)
						person.Speichern();
					else
					{
						// A parent entered by hand waits in the list before its child.
						foreach(Person elternteil in new Person[]{person.Vater, person.Mutter})
							if(elternteil != Person.UnbekanntePerson && elternteil.Id == 0)
								personTransaktionsExporter.ObjektSpeichern(elternteil);
						personTransaktionsExporter.ObjektSpeichern(person);  

					}
				}

			} while(result== DialogResult.OK);

			
		}

		/// <summary>
		/// Edits an existing person's birth data. If the data source is unavailable, no person can
		/// be chosen and a message says so.
		/// </summary>
		private void menuItemPersonendatenGebBearbeiten_Click(object sender, System.EventArgs e)
		
		{
			 
			// Any QuelleNichtVerfuegbarException from choosing or saving ends in the Closed
			// message; nothing goes to the offline list here.
			try
			{
			PersonAuswahlDialog personAuswahlDialog = new PersonAuswahlDialog(imExporterSet);
			// Hides the unknown-person placeholder, so only real persons can be chosen.
			personAuswahlDialog.ZeigeUnbekanntePerson = false;

			if(personAuswahlDialog.ShowDialog() == DialogResult.OK)
			{
				GeburtsdatenBearbeitenDialog geburtsdatenBearbeitenDialog = new GeburtsdatenBearbeitenDialog(personAuswahlDialog.Person);
				geburtsdatenBearbeitenDialog.ImExporterSet = imExporterSet;

				if(geburtsdatenBearbeitenDialog.ShowDialog() == DialogResult.OK)
				{
					// The dialog hands back its person, and the edited fields are copied onto it
					// before Speichern.
					Person person = geburtsdatenBearbeitenDialog.Person;
					person.Vorname = geburtsdatenBearbeitenDialog.Vorname;
					person.NachnameBeiGeburt = geburtsdatenBearbeitenDialog.Nachname;
					person.Vater = geburtsdatenBearbeitenDialog.Vater;
					person.Mutter = geburtsdatenBearbeitenDialog.Mutter;
					person.Geburtsadresse = geburtsdatenBearbeitenDialog.Geburtsadresse;
					person.Geburtsdatum = geburtsdatenBearbeitenDialog.Geburtsdatum;
					person.Taufdatum = geburtsdatenBearbeitenDialog.Taufdatum;
					person.Geschlecht = geburtsdatenBearbeitenDialog.Geschlecht;

						person.Speichern();

				}
			}
			}
			catch(QuelleNichtVerfuegbarException e1)
			{
				MessageBox.Show(datenbankStatusTexte[ConnectionState.Closed].ToString());
			}
			
		}

		/// <summary>
		/// Repeats the marriage dialog until it is not confirmed with OK. Each confirmed marriage
		/// is stored first, then each named partner.
		/// </summary>
		private void menuItemPersonendatenHeiratEingeben_Click(object sender, System.EventArgs e)
		{		
			DialogResult result;
                  HeiratsDatenBearbeitenDialog heiratsDatenBearbeitenDialog;
			
			do
			{
				heiratsDatenBearbeitenDialog = new HeiratsDatenBearbeitenDialog();
				heiratsDatenBearbeitenDialog.ImExporterSet = imExporterSet;
	
				result = heiratsDatenBearbeitenDialog.ShowDialog();

				if(result == DialogResult.OK)
				{
                           Heirat heirat = new Heirat();
					// HeiratUebernehmen copies the dialog's marriage fields into the new object.
					heiratsDatenBearbeitenDialog.HeiratUebernehmen(heirat);
					heirat.ImExporterSet = imExporterSet;
					
					// Testet, ob die Datenbank verfügbar ist. Falls ja, wird die Person direkt ub die Datenbank geschrieben. Ist keine Datenbank verfügbar,
					// wird auf ein Objektarray zurückgegriffen.
					if(heiratExporter.QuelleIstVerfuegbar)
						heirat.Speichern();
					else
						heiratTransaktionsExporter.ObjektSpeichern(heirat);  
	
					//Eltern, Beruf und Wohnort werden übernommen und gespeichert
					heiratsDatenBearbeitenDialog.PartnerDatenUebernehmen(heirat);
					// Partners are handled after the marriage, and Person.UnbekanntePerson is
					// skipped on both sides.
					if(heirat.Braut != Person.UnbekanntePerson)
					{
						// Without a database the partner waits in the offline list with the marriage.
						if(personExporter.QuelleIstVerfuegbar)
							heirat.Braut.Speichern();
						else
							personTransaktionsExporter.ObjektSpeichern(heirat.Braut);
					}

					if(heirat.Braeutigam != Person.UnbekanntePerson)
					{
						// Without a database the partner waits in the offline list with the marriage.
						if(personExporter.QuelleIstVerfuegbar)
							heirat.Braeutigam.Speichern();
						else
							personTransaktionsExporter.ObjektSpeichern(heirat.Braeutigam);
					}
				}

			} while(result== DialogResult.OK);

			
		}

		/// <summary>
		/// Chains three dialogs: choose a person, choose one of that person's marriages, then edit
		/// it. Each step stops on anything but OK.
		/// </summary>
		private void menuItemPersonendatenHeiratBearbeiten_Click(object sender, System.EventArgs e)
		
		{
			
			try
			{

				PersonAuswahlDialog personAuswahlDialog = new PersonAuswahlDialog(imExporterSet);
				personAuswahlDialog.ZeigeUnbekanntePerson = false;

				if(personAuswahlDialog.ShowDialog() == DialogResult.OK)
				{
					HeiratsAuswahlDialog heiratsAuswahlDialog = new HeiratsAuswahlDialog(personAuswahlDialog.Person);

					if(heiratsAuswahlDialog.ShowDialog() == DialogResult.OK)
					{
						HeiratsDatenBearbeitenDialog heiratsDatenBearbeitenDialog = new HeiratsDatenBearbeitenDialog(heiratsAuswahlDialog.Heirat);
						heiratsDatenBearbeitenDialog.ImExporterSet = imExporterSet;

						if(heiratsDatenBearbeitenDialog.ShowDialog() == DialogResult.OK)
						{
							Heirat heirat = heiratsDatenBearbeitenDialog.Heirat;
							heiratsDatenBearbeitenDialog.HeiratUebernehmen(heirat);

							// The marriage is saved first, then the partners, as in the entry
							// handler, but always through the database.
							heirat.Speichern();

                                          //Eltern, Beruf und Wohnort werden übernommen und gespeichert
                                          heiratsDatenBearbeitenDialog.PartnerDatenUebernehmen(heirat);
                                          if(heirat.Braut != Person.UnbekanntePerson)
                                               heirat.Braut.Speichern();
	
                                          if(heirat.Braeutigam != Person.UnbekanntePerson)
                                               heirat.Braeutigam.Speichern();


                                    }
					}
				}

			}

			catch(QuelleNichtVerfuegbarException e1)
			{
				MessageBox.Show(datenbankStatusTexte[ConnectionState.Closed].ToString());
			}
		}

		/// <summary>
		/// Repeats the death-data dialog. A confirmation with Person.UnbekanntePerson stores
		/// nothing but still opens the dialog again.
		/// </summary>
		private void menuItemPersonendatenSterbeEingeben_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			do
			{
			SterbedatenBearbeitenDialog sterbedatenBearbeitenDialog = new SterbedatenBearbeitenDialog();
				sterbedatenBearbeitenDialog.ImExporterSet = imExporterSet;
				result = sterbedatenBearbeitenDialog.ShowDialog();

				if(result == DialogResult.OK && sterbedatenBearbeitenDialog.Person != Person.UnbekanntePerson)
				{
					Person person = sterbedatenBearbeitenDialog.Person;
					person.Sterbedatum = sterbedatenBearbeitenDialog.Sterbedatum;
					person.Beruf = sterbedatenBearbeitenDialog.Beruf;
					person.Wohnadresse = sterbedatenBearbeitenDialog.Wohnadresse;

					// Set before saving so that either storage path receives a person with the
					// shared set.
					person.ImExporterSet = imExporterSet;
					
					if(personExporter.QuelleIstVerfuegbar)
						person.Speichern();
					else
						personTransaktionsExporter.ObjektSpeichern(person);  
				}

			} while(result == DialogResult.OK);

		}

		/// <summary>
		/// Edits the death date, occupation and residence of a chosen person; an unavailable source
		/// shows the Closed message.
		/// </summary>
		private void menuItemPersonendatenSterbeBearbeiten_Click(object sender, System.EventArgs e)
		{
			try
			{

				PersonAuswahlDialog personAuswahlDialog = new PersonAuswahlDialog(imExporterSet);
				personAuswahlDialog.ZeigeUnbekanntePerson = false;

			if(personAuswahlDialog.ShowDialog() == DialogResult.OK)
			{
				SterbedatenBearbeitenDialog sterbedatenBearbeitenDialog= new SterbedatenBearbeitenDialog(personAuswahlDialog.Person);
				sterbedatenBearbeitenDialog.ImExporterSet = imExporterSet;

				if(sterbedatenBearbeitenDialog.ShowDialog() == DialogResult.OK)
				{
					Person person = sterbedatenBearbeitenDialog.Person;
					person.Sterbedatum = sterbedatenBearbeitenDialog.Sterbedatum;
					person.Beruf = sterbedatenBearbeitenDialog.Beruf;
					person.Wohnadresse = sterbedatenBearbeitenDialog.Wohnadresse;

					person.Speichern();
				}
			}
			}

			catch(QuelleNichtVerfuegbarException e1)
			{
				MessageBox.Show(datenbankStatusTexte[ConnectionState.Closed].ToString());
			}
		}

		/// <summary>
		/// Passes every setting except the option-* keys to the dialog as text and copies the
		/// dialog's values back on OK. It then closes and reopens the connection with the current
		/// settings whether or not OK was pressed.
		/// </summary>
		private void menuItemProgrammEinstellungen_Click(object sender, System.EventArgs e)
		{
			EinstellungenDialog einstellungenDialog = new EinstellungenDialog();

			//beim EinstellungsDialog werden die Einstellungen von denen die nicht global sind wie die optionen gesetzt
			foreach(String key in this.einstellungen.Keys)
				if(!key.StartsWith("option-"))
					einstellungenDialog.SetEinstellung(key, einstellungen[key].ToString()); // die Einstellungen sind strings in der config.xml

			if(einstellungenDialog.ShowDialog() == DialogResult.OK)
			{
				//die einstellungen die man in den dialog verändert werden geschrieben

				foreach(String key in einstellungenDialog.EinstellungsNamen)
					einstellungen[key] = einstellungenDialog.GetEinstellung(key);
			}

			// The connection is closed first because an OdbcConnection's ConnectionString can only
			// be set while it is closed.
			datenbankVerbindungTrennen();
			zurDatenbankVerbinden();

		}

		private void menuItemHilfeUeberGenea_Click(object sender, System.EventArgs e)
		{
			UeberGeneaDialog ueberGeneaDialog = new UeberGeneaDialog();
			ueberGeneaDialog.ShowDialog();

		}

		/// <summary>
		/// Flips the sender's check mark and shows or hides the tab control and the splitter
		/// together to match it.
		/// </summary>
		private void menuItemAnsichtArbeitsbereich_Click(object sender, System.EventArgs e)
		{
			MenuItem aufrufer = sender as MenuItem;

			aufrufer.Checked = !aufrufer.Checked;

			this.tabControlArbeitsbereich.Visible = aufrufer.Checked;
			this.splitterArbeitsbereich.Visible = aufrufer.Checked;

			
		}

		/// <summary>
		/// The dialog edits the chosen person; PersonUebernehmen writes its fields back into that
		/// same object before Speichern.
		/// </summary>
		private void menuItemPersonendatenPersonBearbeiten_Click(object sender, System.EventArgs e)
		{
			try
			{

				PersonAuswahlDialog personAuswahlDialog = new PersonAuswahlDialog(imExporterSet);
				personAuswahlDialog.ZeigeUnbekanntePerson = false;

			if(personAuswahlDialog.ShowDialog() == DialogResult.OK)
			{
				Person person = personAuswahlDialog.Person;
				PersonBearbeitenDialog personBearbeitenDialog = new PersonBearbeitenDialog(person);
				personBearbeitenDialog.ImExporterSet = imExporterSet;
				if(personBearbeitenDialog.ShowDialog() == DialogResult.OK)
				{
					personBearbeitenDialog.PersonUebernehmen(person);

					person.Speichern();
				}
			}
			}

			catch(QuelleNichtVerfuegbarException e1)
			{
				MessageBox.Show(datenbankStatusTexte[ConnectionState.Closed].ToString());
			}
		}

		/// <summary>
		/// Writes the tree shown in the display control to the chosen file. The menu item is
		/// reachable only after a tree was created, because it starts disabled.
		/// </summary>
		private void menuItemStammbaumSpeichernGEDCOM_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();

			if(saveFileDialog.ShowDialog() == DialogResult.OK )
			{
				
				StammbaumGEDCOMExporter stammbaumGEDCOMExporter = new StammbaumGEDCOMExporter(new FileInfo(saveFileDialog.FileName));
				// Assigns the database importer set to the tree again before the export.
				stammbaumDarstellungsControl.Stammbaum.ImporterSet = imExporterSet.ImporterSet;
				stammbaumGEDCOMExporter.ObjektSpeichern(stammbaumDarstellungsControl.Stammbaum);
			}
		}

		/// <summary>
		/// Undo and redo are delegated to the display control; both menu items start disabled.
		/// </summary>
		private void menuItemBearbeitenRueckgaengig_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungsControl.LetzteAktionRueckgaengig();
		}

		private void menuItemBearbeitenWiederherstellen_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungsControl.LetzteAktionWiederherstellen();
		}

		private void menuItemPersonendatenPersonEingeben_Click(object sender, System.EventArgs e)
		{
			// The dialog works on the new person from the start, so its marriage list exists.
			Person person = new Person();
			person.ImExporterSet = imExporterSet;
			PersonBearbeitenDialog personBearbeitenDialog = new PersonBearbeitenDialog(person);
			personBearbeitenDialog.ImExporterSet= imExporterSet;
			if(personBearbeitenDialog.ShowDialog() == DialogResult.OK)
			{
				personBearbeitenDialog.PersonUebernehmen(person);
				// Without a database the person waits in the offline list, as in the other entries.
				if(personExporter.QuelleIstVerfuegbar)
					person.Speichern();
				else
					personTransaktionsExporter.ObjektSpeichern(person);
			}
		}

		/// <summary>
		/// Deletes the chosen person from the database.
		/// </summary>
		private void menuItemPersonendatenPersonLoeschen_Click(object sender, System.EventArgs e)
		{

			
			try
			{

				PersonAuswahlDialog personAuswahlDialog = new PersonAuswahlDialog(imExporterSet);
				personAuswahlDialog.ZeigeUnbekanntePerson = false;

			
			// Loeschen runs only on OK, and the unknown-person placeholder is hidden from the
			// choice.
			if(personAuswahlDialog.ShowDialog() == DialogResult.OK)
				personAuswahlDialog.Person.Loeschen();

			}

			catch(QuelleNichtVerfuegbarException e1)
			{
				MessageBox.Show(datenbankStatusTexte[ConnectionState.Closed].ToString());
			}

		}

		/// <summary>
		/// Each of these handlers reads a flag from the display control's options and writes its
		/// negation into the Darstellung tab's options; the constructor makes both fields refer to
		/// one object. Example: GeburtsdatumAnzeigen true in the display options becomes false in
		/// the tab's options.
		/// </summary>
		private void menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGebDatum_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen.GeburtsdatumAnzeigen = !stammbaumDarstellungsControl.DarstellungsOptionen.GeburtsdatumAnzeigen;
		}
		private void menuItemAnsichtStammbaumDarstellungBenutzerdefiniertSterbeDatum_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen.SterbedatumAnzeigen = !stammbaumDarstellungsControl.DarstellungsOptionen.SterbedatumAnzeigen;
		}

		private void menuItemAnsichtStammbaumDarstellungBenutzerdefiniertBeruf_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen.BerufAnzeigen = !stammbaumDarstellungsControl.DarstellungsOptionen.BerufAnzeigen;
		}

		private void menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnort_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen.WohnortAnzeigen = !stammbaumDarstellungsControl.DarstellungsOptionen.WohnortAnzeigen;
		}

		private void menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnortAnschrift_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen.WohnortAnschriftAnzeigen = !stammbaumDarstellungsControl.DarstellungsOptionen.WohnortAnschriftAnzeigen;
		}

		private void menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsort_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen.GeburtsortAnzeigen = !stammbaumDarstellungsControl.DarstellungsOptionen.GeburtsortAnzeigen;
		}

		private void menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsortAnschrift_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen.GeburtsortAnschriftAnzeigen = !stammbaumDarstellungsControl.DarstellungsOptionen.GeburtsortAnschriftAnzeigen;
		}

		private void menuItemAnsichtStammbaumDarstellungBenutzerdefiniertTaufdatum_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen.TaufdatumAnzeigen = !stammbaumDarstellungsControl.DarstellungsOptionen.TaufdatumAnzeigen;
		}

		private void menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeschlecht_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen.GeschlechtAnzeigen = !stammbaumDarstellungsControl.DarstellungsOptionen.GeschlechtAnzeigen;
		}

		private void menuItemAnsichtStammbaumDarstellungBenutzerdefiniertAlter_Click(object sender, System.EventArgs e)
		{
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen.AlterAnzeigen = !stammbaumDarstellungsControl.DarstellungsOptionen.AlterAnzeigen;
		}

		#region Datenbank-Verbindungs-Events

		/// <summary>
		/// Each error carried by the info message goes to standard error and to its own message
		/// box.
		/// </summary>
		private void datenbankVerbindung_InfoMessage(object sender, OdbcInfoMessageEventArgs e)
		{
			foreach(OdbcError error in e.Errors)
			{
				Console.Error.WriteLine(error.Message);

				MessageBox.Show(error.Message);
			}
		}
		
		/// <summary>
		/// Every ConnectionState value has an entry in datenbankStatusTexte, so each state change
		/// sets a matching text.
		/// </summary>
		private void datenbankVerbindung_StateChange(object sender, StateChangeEventArgs e)
		{
			this.statusBar.Text = datenbankStatusTexte[e.CurrentState] as string;
		}



		#endregion

		/// <summary>
		/// If any offline list holds objects, they are shown as typed arrays in a dialog and the
		/// chosen ones are saved. This happens before the connection is closed, so Speichern can
		/// still reach the database. Settings are written last.
		/// </summary>
		private void HauptForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(this.personTransaktionen.Count > 0 || this.heiratTransaktionen.Count  >  0 || this.ortTransaktionen.Count > 0)
			{
				Person[] gespeicherteNeuePersonen;
				// ArrayList.ToArray(Type) throws if the list holds an object of another type;
				// empty lists become empty arrays.
				if(personTransaktionen.Count >0)
					gespeicherteNeuePersonen = (Person[]) personTransaktionen.ToArray(typeof(Person));
				else
					gespeicherteNeuePersonen = new Person[] {};


				Heirat[] gespeicherteNeueHeiraten;
				if(this.heiratTransaktionen.Count > 0)

					gespeicherteNeueHeiraten = (Heirat[]) heiratTransaktionen.ToArray(typeof(Heirat));
				else
					gespeicherteNeueHeiraten = new Heirat[] {};


				Ort[] gespeicherteNeueOrte;
				if(this.ortTransaktionen.Count > 0)
					gespeicherteNeueOrte = (Ort[]) ortTransaktionen.ToArray(typeof(Ort));
				else
					gespeicherteNeueOrte = new Ort[] {};


				TransaktionenDialog dialog = new TransaktionenDialog(gespeicherteNeuePersonen, gespeicherteNeueHeiraten, gespeicherteNeueOrte);

				if(dialog.ShowDialog() == DialogResult.OK)
				{
					// Each selected object is saved through its own Speichern, in the order
					// GewaehlteObjekte yields them.
					foreach(ISpeicherbar transaktion in dialog.GewaehlteObjekte)
						transaktion.Speichern();
				}

			}

			


			this.datenbankVerbindungTrennen();
			this.benutzereinstellungenSpeichern();

		}

		/// <summary>
		/// Overwrites config.xml in the program folder with the whole settings table, wrapped in
		/// SerialisierbarerContainer because XmlSerializer cannot serialize a Hashtable itself.
		/// </summary>
		private void benutzereinstellungenSpeichern()
		{
			String einstellungsDateiName = Application.StartupPath + @"\config.xml";

			TextWriter einstellungenDatei = new StreamWriter(einstellungsDateiName); 
			XmlSerializer serialisierer;

			SerialisierbarerContainer container = new SerialisierbarerContainer(einstellungen);
			serialisierer = new XmlSerializer(container.GetType());


			serialisierer.Serialize(einstellungenDatei, container);
			einstellungenDatei.Close();
		}

		/// <summary>
		/// Reads config.xml from the program folder into a new table. Any exception, such as a
		/// missing file on first start, is caught and the defaults stay.
		/// </summary>
		private void benutzereinstellungenLaden()
		{
			String einstellungsDateiName = Application.StartupPath + @"\config.xml"; 

			try
			{

			TextReader einstellungenDatei = new StreamReader(einstellungsDateiName); 

			SerialisierbarerContainer container;
			XmlSerializer deserialisierer = new XmlSerializer(typeof(SerialisierbarerContainer));

			container = (SerialisierbarerContainer)deserialisierer.Deserialize(einstellungenDatei);

			// Assigned only after deserializing succeeds, so a failure leaves the defaults in
			// place.
			einstellungen = container.LiefereEinstellungen();

			einstellungenDatei.Close();
			}
			catch
			{
				System.Console.Out.WriteLine("Genea wird zum ersten Mal gestartet, es gibt noch keine Optionen");
			}
		}

		/// <summary>
		/// Rebuilds the submenu on each opening: one item per preset in list order, then
		/// Benutzerdefiniert, whose check marks are set from the tab's current options.
		/// </summary>
		private void menuItemAnsicht_Popup(object sender, System.EventArgs e)
		{
			this.menuItemAnsichtStammbaumDarstellung.MenuItems.Clear();

			foreach(Genea.Stammbaumdarstellung.StammbaumDarstellungOptionen optionen in this.stammbaumDarstellungenVoreinstellungen)
			{
				MenuItem itemVoreinstellung = new MenuItem(optionen.Name);
				itemVoreinstellung.Click += new EventHandler(menuItemStammbaumdarstellungVoreinstellung_Click);

				this.menuItemAnsichtStammbaumDarstellung.MenuItems.Add(itemVoreinstellung);

			}

			this.menuItemAnsichtStammbaumDarstellung.MenuItems.Add(this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniert);

			Genea.Stammbaumdarstellung.StammbaumDarstellungOptionen darstellungOptionen = this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGebDatum.Checked = darstellungOptionen.GeburtsdatumAnzeigen;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertSterbeDatum.Checked = darstellungOptionen.SterbedatumAnzeigen;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertBeruf.Checked = darstellungOptionen.BerufAnzeigen;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnort.Checked = darstellungOptionen.WohnortAnzeigen;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertTaufdatum.Checked = darstellungOptionen.TaufdatumAnzeigen;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeschlecht.Checked = darstellungOptionen.GeschlechtAnzeigen;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsort.Checked = darstellungOptionen.GeburtsortAnzeigen;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertWohnortAnschrift.Checked = darstellungOptionen.WohnortAnschriftAnzeigen;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertGeburtsortAnschrift.Checked = darstellungOptionen.GeburtsortAnschriftAnzeigen;
			this.menuItemAnsichtStammbaumDarstellungBenutzerdefiniertAlter.Checked = darstellungOptionen.AlterAnzeigen;
		}

		/// <summary>
		/// The submenu position equals the preset index because Popup adds the presets first, in
		/// list order. Example: the second item, Druck, has index 1 and picks
		/// stammbaumDarstellungenVoreinstellungen[1].
		/// </summary>
		private void menuItemStammbaumdarstellungVoreinstellung_Click(object sender, System.EventArgs e)
		{
			int index = this.menuItemAnsichtStammbaumDarstellung.MenuItems.IndexOf(sender as MenuItem);
			this.stammbaumDarstellungOptionenAuswahlControl.DarstellungsOptionen = (this.stammbaumDarstellungenVoreinstellungen[index] as StammbaumDarstellungOptionen).Kopie();
		}
	}

}
