using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Genea.Eingabe
{
	/// <summary>
	/// Zusammenfassung für PersonControl.
	/// </summary>
	public class PersonAuswahlControl : System.Windows.Forms.UserControl
	{
		// Events
		public event PersonControlAuswahlEvent PersonWirdAusgewaehlt;
		/// <summary>
		/// Raised whenever Person is assigned, and also after a dialog closes with OK.
		/// </summary>
		public event System.EventHandler PersonGeaendert;
		// Attribute
		private System.Windows.Forms.Label labelBezeichnung;
		private System.Windows.Forms.TextBox textBoxPerson;
		private System.Windows.Forms.Button buttonAuwahl;
		private Genea.ImExport.ImExporterSet imExporterSet;
		private System.ComponentModel.Container components = null;
		private string suchFensterTitel = "Person auswählen";
		/// <summary>
		/// Defaults to true and is handed to the search dialog each time it opens.
		/// </summary>
		private bool zeigeUnbekanntePerson = true;
		private Person person;

		public PersonAuswahlControl()
		{
			InitializeComponent();
		}

		// Zugriffsmethoden
		public string SuchFensterTitel
		{
			get
			{
				return suchFensterTitel;
			}
			set
			{
				suchFensterTitel = value;
			}
		}


		/// <summary>
		/// Flag zur Übergabe an die PersonAuswahlform und das PersonAuswahlControl:
		/// gibt es die Möglichkeit, im Suchfenster eine unbekannte Person zuzuweisen.
		/// </summary>
		public bool ZeigeUnbekanntePerson
		{
			get
			{
				return zeigeUnbekanntePerson;
			}
			set
			{
				zeigeUnbekanntePerson = value;
			}
		} // Ende prop ZeigeUnbekanntePerson


		public Genea.ImExport.ImExporterSet ImExporterSet
		{
			get
			{
				return imExporterSet;
			}
			set
			{
				imExporterSet = value;
			}
		} // Ende prop imExporterSet

		public Person Person
		{
			get
			{
				return person;
			}
			set
			{
				// Null is replaced by Genea.Person.UnbekanntePerson through a second pass of this
				// setter, so a null is not stored directly; that pass raises PersonGeaendert.
				if (value == null)
				{
					this.Person = Genea.Person.UnbekanntePerson;
					return;
				}
				else
				{
					// The text box is disabled, so its text changes only through this setter.
					this.textBoxPerson.Text = value.ToString();
					person = value;
				}
				if (PersonGeaendert != null)
					PersonGeaendert(this, new EventArgs());
			}
		} // Ende prop person

		public string Bezeichnung
		{
			get
			{
				return labelBezeichnung.Text;
			}
			set
			{
				labelBezeichnung.Text = value;
			}
		} // Ende prop Bezeichnung
		#region Vom System generierter Code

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelBezeichnung = new System.Windows.Forms.Label();
			this.textBoxPerson = new System.Windows.Forms.TextBox();
			this.buttonAuwahl = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelBezeichnung
			// 
			this.labelBezeichnung.AutoSize = true;
			this.labelBezeichnung.Location = new System.Drawing.Point(0, 0);
			this.labelBezeichnung.Name = "labelBezeichnung";
			this.labelBezeichnung.Size = new System.Drawing.Size(70, 16);
			this.labelBezeichnung.TabIndex = 0;
			this.labelBezeichnung.Text = "Bezeichnung";
			// 
			// textBoxPerson
			// 
			this.textBoxPerson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPerson.Enabled = false;
			this.textBoxPerson.Location = new System.Drawing.Point(0, 16);
			this.textBoxPerson.Name = "textBoxPerson";
			this.textBoxPerson.Size = new System.Drawing.Size(592, 20);
			this.textBoxPerson.TabIndex = 0;
			this.textBoxPerson.Text = "";
			// 
			// buttonAuwahl
			// 
			this.buttonAuwahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAuwahl.Location = new System.Drawing.Point(600, 16);
			this.buttonAuwahl.Name = "buttonAuwahl";
			this.buttonAuwahl.TabIndex = 1;
			this.buttonAuwahl.Text = "Auswahl";
			this.buttonAuwahl.Click += new System.EventHandler(this.buttonAuwahl_Click);
			// 
			// PersonControl
			// 
			this.Controls.Add(this.buttonAuwahl);
			this.Controls.Add(this.textBoxPerson);
			this.Controls.Add(this.labelBezeichnung);
			this.Name = "PersonControl";
			this.Size = new System.Drawing.Size(680, 40);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion // Ende System-generierter Code

		private void buttonAuwahl_Click(object sender, System.EventArgs e)
		{
			// PersonWirdAusgewaehlt handlers fill these arguments in before either dialog opens.
			// Their values become the presets for the search or for the new person.
			PersonControlAuswahlEventArgs PEA = new PersonControlAuswahlEventArgs();
			if (PersonWirdAusgewaehlt != null)
				PersonWirdAusgewaehlt(this, PEA);
			// If QuelleNichtVerfuegbarException is thrown in this block, the search is dropped and
			// the edit dialog opens instead. Other exceptions are not caught here.
			try
			{
				// The search runs against ImExporterSet as it stands when the button is clicked.
				Genea.Eingabe.PersonAuswahlDialog PAF = new Genea.Eingabe.PersonAuswahlDialog(this.ImExporterSet);
				PAF.ZeigeUnbekanntePerson = this.ZeigeUnbekanntePerson;
				PAF.Text = SuchFensterTitel;
				PAF.Vorname = PEA.Vorname;
				PAF.Nachname = PEA.Nachname;
				PAF.NachnameBeiGeburt = PEA.NachnameBeiGeburt;
				PAF.Geschlecht = PEA.Geschlecht;
				PAF.GeburtsDatum = PEA.Geburtsdatum;
				PAF.Taufdatum = PEA.Taufdatum;
				PAF.Sterbedatum = PEA.Sterbedatum;
				PAF.Mutter = PEA.Mutter;
				PAF.Vater = PEA.Vater;
				PAF.Partner = PEA.Partner;
				// Only OK changes Person. Cancelling keeps the current person and raises no event.
				if (PAF.ShowDialog() == DialogResult.OK)
				{
					this.Person = PAF.Person;
					if (PersonGeaendert != null)
						PersonGeaendert(this, new EventArgs());
				}
			}
			catch(Genea.ImExport.QuelleNichtVerfuegbarException)
			{
				// Fallback without a data source: the user enters the person by hand, starting
				// from the same presets.
				// The dialog works on a new person from the start, so its marriage list exists.
				Genea.Eingabe.PersonBearbeitenDialog PBF = new Genea.Eingabe.PersonBearbeitenDialog(new Person());
				PBF.Text = SuchFensterTitel;
				PBF.Vorname = PEA.Vorname;
				PBF.NachnameBeiGeburt = PEA.NachnameBeiGeburt;
				PBF.Geburtsadresse = PEA.Geburtsadresse;
				PBF.Geschlecht = PEA.Geschlecht;
				PBF.Geburtsdatum = PEA.Geburtsdatum;
				PBF.Taufdatum = PEA.Taufdatum;
				PBF.Sterbedatum = PEA.Sterbedatum;
				PBF.Mutter = PEA.Mutter;
				PBF.Vater = PEA.Vater;
				if (PBF.ShowDialog() == DialogResult.OK)
				{
					// A new Person is built from the edit dialog's fields. This includes Heiraten,
					// which the arguments cannot preset.
					Person P = new Person();
					P.ImExporterSet = this.ImExporterSet;
					PBF.PersonUebernehmen(P);
					this.Person = P;
					if (PersonGeaendert != null)
						PersonGeaendert(this, new EventArgs());
				}
		}
		} // Ende Event buttonAuwahl
	} // Ende class PersonControl
} // Ende namespace Genea.Eingabe
