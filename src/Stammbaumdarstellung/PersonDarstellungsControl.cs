/*
 * Draws one person as a bordered box of the tree: the bold name on top and, below it, one line for
 * each field the DarstellungsOptionen switch on, with the box growing in height to fit. Clicks on
 * the box or on either label raise Angeklickt. The context menu edits the person, sets a parent,
 * or adds a child or partner. Each such change is saved, and then the parent
 * StammbaumDarstellungsControl builds the tree again and redraws it. Removal only drops the
 * person's Id from the drawn levels and redraws. ImExporterSet is set after construction and
 * passed on to the dialogs and to new marriages.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Genea.ImExport;

namespace Genea.Stammbaumdarstellung
{
    public class PersonDarstellungsControl : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelAlter;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem menuItemBearbeiten;
        private System.Windows.Forms.MenuItem menuItemEntfernen;
        private System.Windows.Forms.MenuItem menuItemBeziehungen;
        private System.Windows.Forms.MenuItem menuItemBeziehungenKindHinzufuegen;
        private System.Windows.Forms.MenuItem menuItemBeziehungenVaterFestlegen;
        private System.Windows.Forms.MenuItem menuItemBeziehungenMutterFestlegen;
        private System.Windows.Forms.MenuItem menuItemBeziehungenPartnerHinzufuegen;

        private Person person;
        private ImExporterSet imExporterSet;
        /// <summary>
        /// Starts as a fresh options object, so the Person setter has options to read when none
        /// were assigned.
        /// </summary>
        private Genea.Stammbaumdarstellung.StammbaumDarstellungOptionen darstellungsOptionen = new StammbaumDarstellungOptionen();

        /// <summary>
        /// Tritt ein, wenn der Kasten oder eine seiner Beschriftungen angeklickt wird.
        /// </summary>
        public event EventHandler Angeklickt;

        private System.ComponentModel.Container components = null;

        public PersonDarstellungsControl()
        {
            InitializeComponent();
            // The labels cover the box, so they carry its menu and report its clicks.
            this.ContextMenu = labelName.ContextMenu = labelAlter.ContextMenu = contextMenu;
            // The box and both labels share one handler, so a click anywhere on the box raises
            // Angeklickt.
            this.Click += new EventHandler(kasten_Click);
            labelName.Click += new EventHandler(kasten_Click);
            labelAlter.Click += new EventHandler(kasten_Click);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the labels and handlers exist before
        /// the Person setter fills them.
        /// </summary>
        public PersonDarstellungsControl(Person P) : this()
        {
            this.Person = P;
        }

        /// <summary>
        /// Die Felder, die der Kasten unter dem Namen zeigt.
        /// </summary>
        public StammbaumDarstellungOptionen DarstellungsOptionen
        {
            get
            {
                return darstellungsOptionen;
            }
            set
            {
                darstellungsOptionen = value;
                // Running the Person setter again rebuilds the text and height with the new
                // options. It is skipped while no person is set, because the setter reads the
                // person's fields.
                if (person != null)
                    this.Person = person;
            }
        }

        public Person Person
        {
            get
            {
                return person;
            }

            set
            {
                // The value must not be null: the setter reads its name and fields right away.
                person = value;
                labelName.Text = person.Name;
                // One line for each field the options switch on.
                StammbaumDarstellungOptionen o = darstellungsOptionen;
                // Each enabled field adds its line with a trailing newline; with every option off,
                // the text stays empty.
                string text = "";
                if (o.GeschlechtAnzeigen)
                    text += person.Geschlecht + "\n";
                if (o.GeburtsdatumAnzeigen)
                    text += "geb. " + person.Geburtsdatum + "\n";
                if (o.GeburtsortAnzeigen)
                    text += "in " + person.Geburtsadresse.Ort.Name + "\n";
                if (o.GeburtsortAnschriftAnzeigen)
                    text += person.Geburtsadresse.Anschrift + "\n";
                if (o.TaufdatumAnzeigen)
                    text += "getauft " + person.Taufdatum + "\n";
                if (o.SterbedatumAnzeigen)
                    text += "gest. " + person.Sterbedatum + "\n";
                if (o.AlterAnzeigen)
                    text += "Alter: " + person.Alter + "\n";
                if (o.BerufAnzeigen)
                    text += person.Beruf + "\n";
                if (o.WohnortAnzeigen)
                    text += "wohnhaft in " + person.Wohnadresse.Ort.Name + "\n";
                if (o.WohnortAnschriftAnzeigen)
                    text += person.Wohnadresse.Anschrift + "\n";
                labelAlter.Text = text;
                // The box grows with the lines, so none is cut off; rows are placed by its height.
                int zeilen = text.Split('\n').Length;
                // Only the height changes, and it never drops below 142. With the 32-pixel name
                // label and, say, a 15-pixel font, 3 parts give 32 + 45 = 77, so 142 is kept,
                // while 9 parts give 32 + 135 = 167.
                this.ClientSize = new Size(this.ClientSize.Width, Math.Max(142, labelName.Height + zeilen * labelAlter.Font.Height));
            }
        }

        //sollte noch nach der Initialisierung gesetzt werden (dependency injection, Setter)
        public ImExporterSet ImExporterSet
        {
            get
            {
                return imExporterSet;
            }

            set
            {
                imExporterSet = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.labelAlter = new System.Windows.Forms.Label();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemBearbeiten = new System.Windows.Forms.MenuItem();
            this.menuItemEntfernen = new System.Windows.Forms.MenuItem();
            this.menuItemBeziehungen = new System.Windows.Forms.MenuItem();
            this.menuItemBeziehungenKindHinzufuegen = new System.Windows.Forms.MenuItem();
            this.menuItemBeziehungenVaterFestlegen = new System.Windows.Forms.MenuItem();
            this.menuItemBeziehungenMutterFestlegen = new System.Windows.Forms.MenuItem();
            this.menuItemBeziehungenPartnerHinzufuegen = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelName.Location = new System.Drawing.Point(0, 0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(224, 32);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Vorname Name (geb. Name)";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAlter
            // 
            this.labelAlter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAlter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelAlter.Location = new System.Drawing.Point(0, 32);
            this.labelAlter.Name = "labelAlter";
            this.labelAlter.Size = new System.Drawing.Size(224, 24);
            this.labelAlter.TabIndex = 1;
            this.labelAlter.Text = "1.2.345 - 1.2.456";
            this.labelAlter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemBearbeiten,
																						 this.menuItemEntfernen,
																						 this.menuItemBeziehungen});
            // 
            // menuItemBearbeiten
            // 
            this.menuItemBearbeiten.Index = 0;
            this.menuItemBearbeiten.Text = "Personendaten ändern...";
            this.menuItemBearbeiten.Click += new System.EventHandler(this.menuItemBearbeiten_Click);
            // 
            // menuItemEntfernen
            // 
            this.menuItemEntfernen.Index = 1;
            this.menuItemEntfernen.Text = "Aus Stammbaum entfernen...";
            this.menuItemEntfernen.Click += new System.EventHandler(this.menuItemEntfernen_Click);
            // 
            // menuItemBeziehungen
            // 
            this.menuItemBeziehungen.Index = 2;
            this.menuItemBeziehungen.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemBeziehungenKindHinzufuegen,
																								 this.menuItemBeziehungenVaterFestlegen,
																								 this.menuItemBeziehungenMutterFestlegen,
																								 this.menuItemBeziehungenPartnerHinzufuegen});
            this.menuItemBeziehungen.Text = "Beziehungen bearbeiten";
            // 
            // menuItemBeziehungenKindHinzufuegen
            // 
            this.menuItemBeziehungenKindHinzufuegen.Index = 0;
            this.menuItemBeziehungenKindHinzufuegen.Text = "Kind hinzufügen...";
            this.menuItemBeziehungenKindHinzufuegen.Click += new System.EventHandler(this.menuItemBeziehungenKindHinzufuegen_Click);
            // 
            // menuItemBeziehungenVaterFestlegen
            // 
            this.menuItemBeziehungenVaterFestlegen.Index = 1;
            this.menuItemBeziehungenVaterFestlegen.Text = "Vater festlegen...";
            this.menuItemBeziehungenVaterFestlegen.Click += new System.EventHandler(this.menuItemBeziehungenVaterFestlegen_Click);
            // 
            // menuItemBeziehungenMutterFestlegen
            // 
            this.menuItemBeziehungenMutterFestlegen.Index = 2;
            this.menuItemBeziehungenMutterFestlegen.Text = "Mutter festlegen...";
            this.menuItemBeziehungenMutterFestlegen.Click += new System.EventHandler(this.menuItemBeziehungenMutterFestlegen_Click);
            // 
            // menuItemBeziehungenPartnerHinzufuegen
            // 
            this.menuItemBeziehungenPartnerHinzufuegen.Index = 3;
            this.menuItemBeziehungenPartnerHinzufuegen.Text = "Partner hinzufügen...";
            this.menuItemBeziehungenPartnerHinzufuegen.Click += new System.EventHandler(this.menuItemBeziehungenPartnerHinzufuegen_Click);
            // 
            // PersonDarstellungsControl
            // 
            this.Controls.Add(this.labelAlter);
            this.Controls.Add(this.labelName);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "PersonDarstellungsControl";
            this.Size = new System.Drawing.Size(224, 144);
            this.ResumeLayout(false);

        }
        #endregion

        private void menuItemBearbeiten_Click(object sender, System.EventArgs e)
        {
            // The dialog is opened on this same Person object and is given this box's
            // ImExporterSet.
            Eingabe.PersonBearbeitenDialog dialog = new Eingabe.PersonBearbeitenDialog(person);
            dialog.ImExporterSet = this.ImExporterSet;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                //PersonInformationsquelle muss dafür sorgen, dass alle Änderungen berücksichtigt werden
                dialog.PersonUebernehmen(person);
            }
            // Saving and rebuilding run whether or not the dialog closed with OK.
            person.Speichern();
            stammbaumNeuErstellen();
        }

        private void menuItemBeziehungenKindHinzufuegen_Click(object sender, System.EventArgs e)
        {
            Eingabe.PersonAuswahlDialog dialog = new Eingabe.PersonAuswahlDialog(this.ImExporterSet);
            // The chosen child's birth and baptism are preset to 23 years after this person's
            // birth year; for example, a birth year of 1850 gives 1873.
            dialog.GeburtsDatum = new Datum(person.Geburtsdatum.Jahr + 23);
            // Replaces the ImExporterSet handed to the constructor with the person's own one.
            dialog.ImExporterSet = person.ImExporterSet;
            // Both surname fields are preset to this person's current surname.
            dialog.Nachname = person.Nachname;
            dialog.NachnameBeiGeburt = person.Nachname;
            dialog.Taufdatum = new Datum(person.Geburtsdatum.Jahr + 23);
            dialog.ZeigeUnbekanntePerson = false;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Person newPerson = dialog.Person;
                // The link depends on this person's sex; if it is neither male nor female, no
                // parent link is set before saving.
                if (person.Geschlecht == Geschlecht.Maennlich)
                    newPerson.Vater = person;
                else if (person.Geschlecht == Geschlecht.Weiblich)
                    newPerson.Mutter = person;
                // Saving the child makes this person's list of children reload.
                newPerson.Speichern();
                stammbaumNeuErstellen();
            }
        }

        /// <summary>
        /// Removes the person from the drawn tree; the stored data stay as they are.
        /// </summary>
        private void menuItemEntfernen_Click(object sender, System.EventArgs e)
        {
            // Any answer but Yes leaves the tree untouched.
            if (MessageBox.Show(person.Name + " aus dem Stammbaum entfernen?", "Aus Stammbaum entfernen", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // At this point the box must sit directly in a StammbaumDarstellungsControl whose
            // Stammbaum is set.
            StammbaumDarstellungsControl darstellung = this.Parent as StammbaumDarstellungsControl;
            // Each level is a Hashtable keyed by person Id. Remove on a level without that key
            // does nothing, so removing from all levels works whichever level holds the person.
            foreach (System.Collections.Hashtable ebene in darstellung.Stammbaum.Traversion.Ebenen)
                ebene.Remove(person.Id);
            // The tree is only redrawn, not built again with Erstellen, so the drawn levels keep
            // the removal.
            darstellung.StammbaumNeuZeichnen();
        }

        private void menuItemBeziehungenVaterFestlegen_Click(object sender, System.EventArgs e)
        {
            // A null result means the dialog was cancelled, and then nothing is changed or saved.
            Person vater = personAuswaehlen("Vater festlegen", Geschlecht.Maennlich);
            if (vater == null)
                return;
            person.Vater = vater;
            person.Speichern();
            stammbaumNeuErstellen();
        }

        private void menuItemBeziehungenMutterFestlegen_Click(object sender, System.EventArgs e)
        {
            // Same flow as for the father, with only women offered.
            Person mutter = personAuswaehlen("Mutter festlegen", Geschlecht.Weiblich);
            if (mutter == null)
                return;
            person.Mutter = mutter;
            person.Speichern();
            stammbaumNeuErstellen();
        }

        /// <summary>
        /// Stores a marriage of this person with the chosen partner of the other sex.
        /// </summary>
        private void menuItemBeziehungenPartnerHinzufuegen_Click(object sender, System.EventArgs e)
        {
            // Decides both which sex is offered and which role each person gets: anyone not male
            // is treated as the bride, so a woman is offered men and becomes Braut.
            bool maennlich = person.Geschlecht == Geschlecht.Maennlich;
            Person partner = personAuswaehlen("Partner hinzufügen", maennlich ? Geschlecht.Weiblich : Geschlecht.Maennlich);
            if (partner == null)
                return;
            Heirat heirat = new Heirat();
            // The new marriage takes this box's ImExporterSet before it is saved.
            heirat.ImExporterSet = this.ImExporterSet;
            heirat.Braeutigam = maennlich ? person : partner;
            heirat.Braut = maennlich ? partner : person;
            // The date is stored as unknown, since the user is not asked for one here.
            heirat.Datum = Datum.UnbekanntesDatum;
            // Both take the groom's surname, as the marriage dialog presets them.
            heirat.NachnameNachHeiratBraut = heirat.Braeutigam.Nachname;
            heirat.NachnameNachHeiratBraeutigam = heirat.Braeutigam.Nachname;
            heirat.Speichern();
            stammbaumNeuErstellen();
        }

        /// <summary>
        /// Lets the user choose a stored person of the given sex; null when cancelled.
        /// </summary>
        private Person personAuswaehlen(string titel, Geschlecht geschlecht)
        {
            // Offers only persons of the given sex, and the entry for an unknown person is hidden.
            Eingabe.PersonAuswahlDialog dialog = new Eingabe.PersonAuswahlDialog(this.ImExporterSet);
            dialog.Text = titel;
            dialog.ZeigeUnbekanntePerson = false;
            dialog.Geschlecht = geschlecht;
            // dialog.Person is read only after OK.
            return dialog.ShowDialog() == DialogResult.OK ? dialog.Person : null;
        }

        /// <summary>
        /// Builds the shown tree again from the stored data, so it shows the change.
        /// </summary>
        private void stammbaumNeuErstellen()
        {
            // Does nothing when the box is not placed in a tree control or when no tree is loaded
            // yet.
            StammbaumDarstellungsControl darstellung = this.Parent as StammbaumDarstellungsControl;
            if (darstellung == null || darstellung.Stammbaum == null)
                return;
            // Erstellen comes first, so the redraw uses the updated data.
            darstellung.Stammbaum.Erstellen();
            darstellung.StammbaumNeuZeichnen();
        }

        private void kasten_Click(object sender, System.EventArgs e)
        {
            // An event without subscribers is null, hence the check. The box itself is passed as
            // the sender, not the label that was clicked.
            if (Angeklickt != null)
                Angeklickt(this, e);
        }

    }
}
