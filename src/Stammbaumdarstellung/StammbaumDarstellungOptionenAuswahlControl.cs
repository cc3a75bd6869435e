/*
 * Keeps a set of display options and a panel of check boxes in step in both directions, and picks
 * the matching entry in a combo box of presets. Ticking a box writes one flag into the current
 * set, whose change event runs optionen_WertGeaendert; that handler rereads every flag into the
 * boxes, selects the matching preset or the custom entry, and raises OptionenGeaendert. Choosing a
 * preset in the combo box assigns a copy of it through DarstellungsOptionen, which replaces and
 * resubscribes the current set. Loops end because each flag setter raises its event only when the
 * value really changes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace Genea.Stammbaumdarstellung
{
	/// <summary>
	/// Das StammbaumDarstellungOptionenAuswahlControl-Steuerelement
	/// wird im StammbaumDarstellungControl benutzt, um Einstellungen
	/// der Stammbaum-Darstellung vorzunehmen.
	/// </summary>
	public class StammbaumDarstellungOptionenAuswahlControl : System.Windows.Forms.UserControl
	{
		#region Fenster-Steuerelemente

		/// <summary>
		/// Holds the presets at their voreinstellungen positions, followed by the custom entry as
		/// the last item.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxVoreinstellungen;
		private System.Windows.Forms.GroupBox groupBoxEinstellungen;
		private System.Windows.Forms.CheckBox checkBoxBeruf;
		private System.Windows.Forms.CheckBox checkBoxWohnAnschrift;
		private System.Windows.Forms.CheckBox checkBoxWohnort;
		private System.Windows.Forms.CheckBox checkBoxGeburtsdatum;
		private System.Windows.Forms.CheckBox checkBoxSterbedatum;
		private System.Windows.Forms.CheckBox checkBoxGeburtsort;
		private System.Windows.Forms.CheckBox checkBoxGeschlecht;
		private System.Windows.Forms.CheckBox checkBoxAlter;
	
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.CheckBox checkBoxTaufdatum;
		private System.Windows.Forms.CheckBox checkBoxGeburtsAnschrift;

		#endregion

		#region Felder

		/// <summary>
		/// Index i here matches combo box item i, because voreinstellungEinfuegen adds to both
		/// lists in the same order.
		/// </summary>
		private ArrayList voreinstellungen;					// Voreinstellungen, die ausgewählt werden können
		/// <summary>
		/// Null until the constructor assigns the custom set; every check box handler dereferences
		/// it.
		/// </summary>
		private StammbaumDarstellungOptionen optionen;		// Enthält die Optionen, die gerade ausgewählt sind

		#endregion

		#region Ereignisse

		/// <summary>
		/// Tritt ein, wenn die Optionen geändert wurden
		/// </summary>
		public event EventHandler OptionenGeaendert;
		#endregion

		/// <summary>
		/// Initialisiert eine neue Instanz der StammbaumDarstellungOptionenAuswahlControl-Klasse
		/// </summary>
		public StammbaumDarstellungOptionenAuswahlControl()
		{
			// Initialisiere Fenster-Steuerelemente
			InitializeComponent();

			// Erstelle Liste der Voreinstellungen
			voreinstellungen = new ArrayList();

			// Einträge der Voreinstellungen
			StammbaumDarstellungOptionen optionen = new StammbaumDarstellungOptionen();
			// The presets have no listeners yet, so these property writes raise no visible events.
			optionen.Name = "Bildschirmdarstellung";
			optionen.AlterAnzeigen = true;
			optionen.GeburtsdatumAnzeigen = true;
			optionen.GeburtsortAnzeigen = true;
			optionen.SterbedatumAnzeigen = true;
			voreinstellungEinfuegen(optionen);

			StammbaumDarstellungOptionen optionen2 = new StammbaumDarstellungOptionen();
			optionen2.Name = "Druck";
			optionen2.BerufAnzeigen = true;
			optionen2.GeburtsdatumAnzeigen = true;
			optionen2.GeburtsortAnzeigen = true;
			optionen2.SterbedatumAnzeigen = true;
			optionen2.WohnortAnzeigen = true;
			voreinstellungEinfuegen(optionen2);

			// Erstelle den Benutzereigenen Eintrag
			StammbaumDarstellungOptionen optionen3 = new StammbaumDarstellungOptionen();
			// Zeige die Benutzerdefinierten Einstellungen
			// After the presets, so "Benutzerdefiniert" ends up at Count - 1, the index that the
			// handlers below select for a set matching no preset.
			comboBoxVoreinstellungen.Items.Add("Benutzerdefiniert");
			// On this first assignment optionen is null, so the setter subscribes, loads the
			// all-false flags into the boxes and raises OptionenGeaendert.
			DarstellungsOptionen = optionen3;
			
			// Default-Options
			optionen3.GeburtsdatumAnzeigen = true;
			// These writes go through WertGeaendert to optionen_WertGeaendert. The result (birth
			// date and death date only) equals neither preset, so the custom entry stays selected.
			optionen3.SterbedatumAnzeigen = true;

			// Selecting it fires SelectedIndexChanged, but that index is not below
			// voreinstellungen.Count, so the custom set stays current.
			comboBoxVoreinstellungen.SelectedIndex = comboBoxVoreinstellungen.Items.Count - 1;
		}

		#region Methoden

		/// <summary>
		/// Fügt eine neue Voreinstellung zum Fenster- und Programmliste hinzu
		/// </summary>
		/// <param name="Option">Die einzufügende Voreinstellung</param>
		private void voreinstellungEinfuegen(StammbaumDarstellungOptionen Option)
		{
			// Both lists must grow in step, and before the custom entry is added, or the index
			// mapping breaks.
			voreinstellungen.Add(Option);
			comboBoxVoreinstellungen.Items.Add(Option);
		}

		#endregion

		#region Zugriffsmethoden

		/// <summary>
		/// Ruft die aktuellen Einstellungen ab oder legt sie fest.
		/// </summary>
		public StammbaumDarstellungOptionen DarstellungsOptionen
		{
			// Returns the live object; a caller changing a flag on it also updates the boxes
			// through WertGeaendert.
			get {return optionen;}
			set { 
				if(value == null)
					return;

				// Equals compares only the ten flags, not Name. A value equal to the current set
				// is ignored, even when it is another object: no resubscription and no event.
				if(optionen == null || !optionen.Equals(value))
				{
					// The old set is unsubscribed only when it is replaced, so once replaced it no
					// longer drives the check boxes.
					if(optionen != null)
						optionen.WertGeaendert -= new EventHandler(optionen_WertGeaendert);
					optionen = value;
					optionen.WertGeaendert += new EventHandler(optionen_WertGeaendert);

					// Each Checked write raises CheckedChanged, which writes the same value back;
					// the flag setter then sees no change and raises nothing.
					checkBoxAlter.Checked = optionen.AlterAnzeigen;
					checkBoxBeruf.Checked = optionen.BerufAnzeigen;
					checkBoxGeburtsAnschrift.Checked = optionen.GeburtsortAnschriftAnzeigen;
					checkBoxGeburtsdatum.Checked = optionen.GeburtsdatumAnzeigen;
					checkBoxGeburtsort.Checked = optionen.GeburtsortAnzeigen;
					checkBoxGeschlecht.Checked = optionen.GeschlechtAnzeigen;
					checkBoxSterbedatum.Checked = optionen.SterbedatumAnzeigen;
					checkBoxTaufdatum.Checked = optionen.TaufdatumAnzeigen;
					checkBoxWohnAnschrift.Checked = optionen.WohnortAnschriftAnzeigen;
					checkBoxWohnort.Checked = optionen.WohnortAnzeigen;
					// The custom entry is the default; the loop below moves the selection to a
					// matching preset. That selection runs the combo box handler, whose copy
					// equals the current set, so this setter returns early.
					comboBoxVoreinstellungen.SelectedIndex = comboBoxVoreinstellungen.Items.Count - 1;

					foreach(StammbaumDarstellungOptionen sdo in voreinstellungen)
						if(sdo.Equals(optionen))
							comboBoxVoreinstellungen.SelectedIndex = comboBoxVoreinstellungen.Items.IndexOf(optionen);
					optionenGeaendertAusloesen();
				}
			}
		}

		#endregion

		#region Überschriebene Methoden

		/// <summary>
		/// Die benutzen Ressourcen werden bereinigt.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.comboBoxVoreinstellungen = new System.Windows.Forms.ComboBox();
			this.checkBoxBeruf = new System.Windows.Forms.CheckBox();
			this.checkBoxWohnAnschrift = new System.Windows.Forms.CheckBox();
			this.checkBoxWohnort = new System.Windows.Forms.CheckBox();
			this.checkBoxGeburtsdatum = new System.Windows.Forms.CheckBox();
			this.checkBoxSterbedatum = new System.Windows.Forms.CheckBox();
			this.checkBoxGeburtsort = new System.Windows.Forms.CheckBox();
			this.groupBoxEinstellungen = new System.Windows.Forms.GroupBox();
			this.checkBoxGeburtsAnschrift = new System.Windows.Forms.CheckBox();
			this.checkBoxTaufdatum = new System.Windows.Forms.CheckBox();
			this.checkBoxAlter = new System.Windows.Forms.CheckBox();
			this.checkBoxGeschlecht = new System.Windows.Forms.CheckBox();
			this.groupBoxEinstellungen.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboBoxVoreinstellungen
			// 
			this.comboBoxVoreinstellungen.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.comboBoxVoreinstellungen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVoreinstellungen.Location = new System.Drawing.Point(8, 8);
			this.comboBoxVoreinstellungen.Name = "comboBoxVoreinstellungen";
			this.comboBoxVoreinstellungen.Size = new System.Drawing.Size(280, 21);
			this.comboBoxVoreinstellungen.TabIndex = 0;
			this.comboBoxVoreinstellungen.SelectedIndexChanged += new System.EventHandler(this.comboBoxVoreinstellungen_SelectedIndexChanged);
			// 
			// checkBoxBeruf
			// 
			this.checkBoxBeruf.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.checkBoxBeruf.Location = new System.Drawing.Point(8, 56);
			this.checkBoxBeruf.Name = "checkBoxBeruf";
			this.checkBoxBeruf.Size = new System.Drawing.Size(264, 16);
			this.checkBoxBeruf.TabIndex = 1;
			this.checkBoxBeruf.Text = "Beruf anzeigen";
			this.checkBoxBeruf.CheckedChanged += new System.EventHandler(this.checkBoxBeruf_CheckedChanged);
			// 
			// checkBoxWohnAnschrift
			// 
			this.checkBoxWohnAnschrift.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.checkBoxWohnAnschrift.Location = new System.Drawing.Point(8, 88);
			this.checkBoxWohnAnschrift.Name = "checkBoxWohnAnschrift";
			this.checkBoxWohnAnschrift.Size = new System.Drawing.Size(264, 16);
			this.checkBoxWohnAnschrift.TabIndex = 2;
			this.checkBoxWohnAnschrift.Text = "Anschrift im Wohnort anzeigen";
			this.checkBoxWohnAnschrift.CheckedChanged += new System.EventHandler(this.checkBoxWohnAnschrift_CheckedChanged);
			// 
			// checkBoxWohnort
			// 
			this.checkBoxWohnort.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.checkBoxWohnort.Location = new System.Drawing.Point(8, 72);
			this.checkBoxWohnort.Name = "checkBoxWohnort";
			this.checkBoxWohnort.Size = new System.Drawing.Size(264, 16);
			this.checkBoxWohnort.TabIndex = 3;
			this.checkBoxWohnort.Text = "Wohnort anzeigen";
			this.checkBoxWohnort.CheckedChanged += new System.EventHandler(this.checkBoxWohnort_CheckedChanged);
			// 
			// checkBoxGeburtsdatum
			// 
			this.checkBoxGeburtsdatum.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.checkBoxGeburtsdatum.Location = new System.Drawing.Point(8, 24);
			this.checkBoxGeburtsdatum.Name = "checkBoxGeburtsdatum";
			this.checkBoxGeburtsdatum.Size = new System.Drawing.Size(264, 16);
			this.checkBoxGeburtsdatum.TabIndex = 4;
			this.checkBoxGeburtsdatum.Text = "Geburtsdatum anzeigen";
			this.checkBoxGeburtsdatum.CheckedChanged += new System.EventHandler(this.checkBoxGeburtsdatum_CheckedChanged);
			// 
			// checkBoxSterbedatum
			// 
			this.checkBoxSterbedatum.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.checkBoxSterbedatum.Location = new System.Drawing.Point(8, 40);
			this.checkBoxSterbedatum.Name = "checkBoxSterbedatum";
			this.checkBoxSterbedatum.Size = new System.Drawing.Size(264, 16);
			this.checkBoxSterbedatum.TabIndex = 5;
			this.checkBoxSterbedatum.Text = "Sterbedatum anzeigen";
			this.checkBoxSterbedatum.CheckedChanged += new System.EventHandler(this.checkBoxSterbedatum_CheckedChanged);
			// 
			// checkBoxGeburtsort
			// 
			this.checkBoxGeburtsort.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.checkBoxGeburtsort.Location = new System.Drawing.Point(8, 104);
			this.checkBoxGeburtsort.Name = "checkBoxGeburtsort";
			this.checkBoxGeburtsort.Size = new System.Drawing.Size(264, 16);
			this.checkBoxGeburtsort.TabIndex = 6;
			this.checkBoxGeburtsort.Text = "Geburtsort anzeigen";
			this.checkBoxGeburtsort.CheckedChanged += new System.EventHandler(this.checkBoxGeburtsort_CheckedChanged);
			// 
			// groupBoxEinstellungen
			// 
			this.groupBoxEinstellungen.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.groupBoxEinstellungen.Controls.Add(this.checkBoxGeburtsAnschrift);
			this.groupBoxEinstellungen.Controls.Add(this.checkBoxTaufdatum);
			this.groupBoxEinstellungen.Controls.Add(this.checkBoxAlter);
			this.groupBoxEinstellungen.Controls.Add(this.checkBoxGeschlecht);
			this.groupBoxEinstellungen.Controls.Add(this.checkBoxGeburtsdatum);
			this.groupBoxEinstellungen.Controls.Add(this.checkBoxGeburtsort);
			this.groupBoxEinstellungen.Controls.Add(this.checkBoxBeruf);
			this.groupBoxEinstellungen.Controls.Add(this.checkBoxSterbedatum);
			this.groupBoxEinstellungen.Controls.Add(this.checkBoxWohnort);
			this.groupBoxEinstellungen.Controls.Add(this.checkBoxWohnAnschrift);
			this.groupBoxEinstellungen.Location = new System.Drawing.Point(8, 32);
			this.groupBoxEinstellungen.Name = "groupBoxEinstellungen";
			this.groupBoxEinstellungen.Size = new System.Drawing.Size(280, 216);
			this.groupBoxEinstellungen.TabIndex = 7;
			this.groupBoxEinstellungen.TabStop = false;
			this.groupBoxEinstellungen.Text = "Einstellungen:";
			// 
			// checkBoxGeburtsAnschrift
			// 
			this.checkBoxGeburtsAnschrift.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.checkBoxGeburtsAnschrift.Location = new System.Drawing.Point(8, 120);
			this.checkBoxGeburtsAnschrift.Name = "checkBoxGeburtsAnschrift";
			this.checkBoxGeburtsAnschrift.Size = new System.Drawing.Size(264, 16);
			this.checkBoxGeburtsAnschrift.TabIndex = 10;
			this.checkBoxGeburtsAnschrift.Text = "Anschrift im Geburtsort anzeigen";
			this.checkBoxGeburtsAnschrift.CheckedChanged += new System.EventHandler(this.checkBoxGeburtsAnschrift_CheckedChanged);
			// 
			// checkBoxTaufdatum
			// 
			this.checkBoxTaufdatum.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.checkBoxTaufdatum.Location = new System.Drawing.Point(8, 136);
			this.checkBoxTaufdatum.Name = "checkBoxTaufdatum";
			this.checkBoxTaufdatum.Size = new System.Drawing.Size(264, 16);
			this.checkBoxTaufdatum.TabIndex = 9;
			this.checkBoxTaufdatum.Text = "Taufdatum anzeigen";
			this.checkBoxTaufdatum.CheckedChanged += new System.EventHandler(this.checkBoxTaufdatum_CheckedChanged);
			// 
			// checkBoxAlter
			// 
			this.checkBoxAlter.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.checkBoxAlter.Location = new System.Drawing.Point(8, 168);
			this.checkBoxAlter.Name = "checkBoxAlter";
			this.checkBoxAlter.Size = new System.Drawing.Size(264, 16);
			this.checkBoxAlter.TabIndex = 8;
			this.checkBoxAlter.Text = "Alter anzeigen";
			this.checkBoxAlter.CheckedChanged += new System.EventHandler(this.checkBoxAlter_CheckedChanged);
			// 
			// checkBoxGeschlecht
			// 
			this.checkBoxGeschlecht.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.checkBoxGeschlecht.Location = new System.Drawing.Point(8, 152);
			this.checkBoxGeschlecht.Name = "checkBoxGeschlecht";
			this.checkBoxGeschlecht.Size = new System.Drawing.Size(264, 16);
			this.checkBoxGeschlecht.TabIndex = 7;
			this.checkBoxGeschlecht.Text = "Geschlecht anzeigen";
			this.checkBoxGeschlecht.CheckedChanged += new System.EventHandler(this.checkBoxGeschlecht_CheckedChanged);
			// 
			// StammbaumDarstellungOptionenAuswahlControl
			// 
			this.Controls.Add(this.groupBoxEinstellungen);
			this.Controls.Add(this.comboBoxVoreinstellungen);
			this.Name = "StammbaumDarstellungOptionenAuswahlControl";
			this.Size = new System.Drawing.Size(296, 256);
			this.groupBoxEinstellungen.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Behandelt das WertGeaendert-Ereignis vom optionen-Objekt.
		/// </summary>
		/// <param name="sender">Das auslösende Objekt</param>
		/// <param name="e">Die zugehörigen Ereignisargumente.</param>
		private void optionen_WertGeaendert(object sender, EventArgs e)
		{
			// Runs after any single flag change, whether it came from a box or from code that
			// holds the object, and rereads all ten flags.
			checkBoxAlter.Checked = optionen.AlterAnzeigen;
			checkBoxBeruf.Checked = optionen.BerufAnzeigen;
			checkBoxGeburtsAnschrift.Checked = optionen.GeburtsortAnschriftAnzeigen;
			checkBoxGeburtsdatum.Checked = optionen.GeburtsdatumAnzeigen;
			checkBoxGeburtsort.Checked = optionen.GeburtsortAnzeigen;
			checkBoxGeschlecht.Checked = optionen.GeschlechtAnzeigen;
			checkBoxSterbedatum.Checked = optionen.SterbedatumAnzeigen;
			checkBoxTaufdatum.Checked = optionen.TaufdatumAnzeigen;
			checkBoxWohnAnschrift.Checked = optionen.WohnortAnschriftAnzeigen;
			checkBoxWohnort.Checked = optionen.WohnortAnzeigen;
			// If several presets match, the last one in the list is selected.
			comboBoxVoreinstellungen.SelectedIndex = comboBoxVoreinstellungen.Items.Count - 1;

			foreach(StammbaumDarstellungOptionen sdo in voreinstellungen)
				if(optionen.Equals(sdo))
					comboBoxVoreinstellungen.SelectedIndex = comboBoxVoreinstellungen.Items.IndexOf(sdo);
			optionenGeaendertAusloesen();
		}

		/// <summary>
		/// Raised after every sync, both when the set is replaced and when a single flag changes.
		/// </summary>
		private void optionenGeaendertAusloesen()
		{
			if(OptionenGeaendert != null)
				OptionenGeaendert(this, new EventArgs());
		}

		/// <summary>
		/// Each box handler writes one flag. Example: starting from the custom default, ticking
		/// Geburtsort, Beruf and Wohnort produces a set equal to "Druck". The combo box then jumps
		/// to that preset, and its handler's copy is ignored by the setter, so optionen stays the
		/// same object.
		/// </summary>
		private void checkBoxGeburtsdatum_CheckedChanged(object sender, EventArgs e)
		{
			optionen.GeburtsdatumAnzeigen = checkBoxGeburtsdatum.Checked;
		}

		private void checkBoxSterbedatum_CheckedChanged(object sender, EventArgs e)
		{
			optionen.SterbedatumAnzeigen = checkBoxSterbedatum.Checked;
		}

		private void checkBoxBeruf_CheckedChanged(object sender, EventArgs e)
		{
			optionen.BerufAnzeigen = checkBoxBeruf.Checked;
		}

		private void checkBoxWohnort_CheckedChanged(object sender, EventArgs e)
		{
			optionen.WohnortAnzeigen = checkBoxWohnort.Checked;
		}

		private void checkBoxWohnAnschrift_CheckedChanged(object sender, EventArgs e)
		{
			optionen.WohnortAnschriftAnzeigen = checkBoxWohnAnschrift.Checked;
		}

		private void checkBoxGeburtsort_CheckedChanged(object sender, EventArgs e)
		{
			optionen.GeburtsortAnzeigen = checkBoxGeburtsort.Checked;
		}

		private void checkBoxGeburtsAnschrift_CheckedChanged(object sender, EventArgs e)
		{
			optionen.GeburtsortAnschriftAnzeigen = checkBoxGeburtsAnschrift.Checked;
		}

		private void checkBoxTaufdatum_CheckedChanged(object sender, EventArgs e)
		{
			optionen.TaufdatumAnzeigen = checkBoxTaufdatum.Checked;
		}

		private void checkBoxGeschlecht_CheckedChanged(object sender, EventArgs e)
		{
			optionen.GeschlechtAnzeigen = checkBoxGeschlecht.Checked;
		}
		private void checkBoxAlter_CheckedChanged(object sender, EventArgs e)
		{
			optionen.AlterAnzeigen = checkBoxAlter.Checked;
		}
		private void comboBoxVoreinstellungen_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only preset entries map into voreinstellungen. Choosing one makes a copy of it the
			// current set, so later check box edits leave the preset as it is.
			if(comboBoxVoreinstellungen.SelectedIndex < voreinstellungen.Count)
				DarstellungsOptionen = (voreinstellungen[comboBoxVoreinstellungen.SelectedIndex] as StammbaumDarstellungOptionen).Kopie();
		}
	}
}
