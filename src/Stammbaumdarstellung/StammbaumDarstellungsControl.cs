using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Genea.Stammbaumerstellung;

namespace Genea.Stammbaumdarstellung
{
	/// <summary>
	/// Das StammbaumDarstellungsControl-Steuerelement stellt den erstellten
	/// Stammbaum grafisch dar.
	/// </summary>
	public class StammbaumDarstellungsControl : System.Windows.Forms.UserControl
	{
		#region Fenster-Steuerelemente

		private System.Windows.Forms.ContextMenu contextMenuPerson;
		private System.Windows.Forms.MenuItem menuItemPersonAndereWaehlen;
		private System.Windows.Forms.MenuItem menuItemPersonEntfernen;

		#endregion

		#region Felder

		private Stammbaum stammbaum							= null; // Stammbaum zur grafischen Darstellung
		/// <summary>
		/// Undo moves the top action from aktionenStack to undoStack, and redo moves it back. Pop
		/// on an empty Stack throws InvalidOperationException, so callers must check Count before
		/// either call.
		/// </summary>
		private Stack aktionenStack;							// Stapel von Aktionen um gemachte Aktionen rückgängig machen zu können
		private Stack undoStack;								// Stapel um rückgängig gemachte Aktionen wiederherzustellen
		private System.ComponentModel.Container components		= null;
		private StammbaumDarstellungOptionen darstellungsOptionen;		// Optionen der Darstellung

		#endregion

		/// <summary>
		/// Tritt ein, wenn eine Person im Stammbaum angeklickt wurde; der Sender ist ihr
		/// PersonDarstellungsControl.
		/// </summary>
		public event System.EventHandler PersonAusgewaehlt;

		/// <summary>
		/// Initialisiert eine neue Instanz der StammbaumDarstellungsControl-Klasse
		/// </summary>
		public StammbaumDarstellungsControl()
		{
			// Initialisiere Fenster-Steuerelemente
			InitializeComponent();

			// Initialiere die Darstellungsoptionen
			darstellungsOptionen = new StammbaumDarstellungOptionen();

			// Default-Optionen
			darstellungsOptionen.GeburtsdatumAnzeigen = true;
			// These are the same defaults as the custom set in the selection control: only birth
			// and death dates are shown.
			darstellungsOptionen.SterbedatumAnzeigen = true;

			// Ein großer Stammbaum wird gerollt
			this.AutoScroll = true;

			// Die Stapel mit den Aktionen
			aktionenStack = new System.Collections.Stack();
			undoStack = new System.Collections.Stack();
		}

		#region Methoden

		/// <summary>
		/// Die zuletzt durchgeführte Änderung am Stammbaum wird rückgängig gemacht.
		/// </summary>
		public void LetzteAktionRueckgaengig()
		{
			// Hole die letzte Aktion aus dem Stapel
			Aktion aktion = aktionenStack.Pop() as Aktion;

			// Mache die Aktion rückgängig
			aktion.RueckgaengigMachen();

			// Lege die Aktion im undo-Stack ab
			undoStack.Push(aktion);
		}
		
		/// <summary>
		/// Die zuletzt durchgeführte Rückgängig-Aktion wird wiederholt.
		/// </summary>
		public void LetzteAktionWiederherstellen()
		{
			// Hole die letztegemachte "undo-Aktion" wieder aus dem Stapel der "undo-Aktionen"
			Aktion aktion = undoStack.Pop() as Aktion;

			// Führe die Aktion erneut aus
			aktion.Ausfuehren();

			// Lege die Aktion im Aktionen-Stapel ab
			aktionenStack.Push(aktion);
		}

		/// <summary>
		/// Die angegebene Familie und die direkt Beteiligten werden im Steuerelement dargestellt.
		/// </summary>
		/// <param name="Baum">Der darzustellenden Stammbaum</param>
		public void StammbaumZeichnen(Stammbaum Baum)
		{
			// One box per known person, one row per generation of the traversion, the oldest
			// generation on top. A person found on several generations is drawn once.
			stammbaum = Baum;
			this.Controls.Clear();
			if (Baum == null || Baum.Traversion == null)
				return;
			Hashtable gezeichnet = new Hashtable();
			int zeile = 0;
			for (int ebene = Baum.Traversion.Ebenen.Count - 1; ebene >= 0; ebene--)
			{
				int spalte = 0;
				foreach (Person person in ((Hashtable)Baum.Traversion.Ebenen[ebene]).Values)
				{
					if (person == Person.UnbekanntePerson || gezeichnet.Contains(person.Id))
						continue;
					gezeichnet.Add(person.Id, person);
					PersonDarstellungsControl kasten = new PersonDarstellungsControl();
					kasten.ImExporterSet = person.ImExporterSet;
					kasten.DarstellungsOptionen = darstellungsOptionen;
					kasten.Person = person;
					kasten.Location = new Point(8 + spalte++ * (kasten.Width + 8), 8 + zeile * (kasten.Height + 16));
					kasten.Angeklickt += new System.EventHandler(kasten_Angeklickt);
					this.Controls.Add(kasten);
				}
				if (spalte > 0)
					zeile++;
			}
		}

		private void kasten_Angeklickt(object sender, System.EventArgs e)
		{
			if (PersonAusgewaehlt != null)
				PersonAusgewaehlt(sender, e);
		}

		/// <summary>
		/// Der Stammbaum wird neu gezeichnet
		/// </summary>
		public void StammbaumNeuZeichnen()
		{
			// The tree is passed back into StammbaumZeichnen, which builds the boxes again with the
			// current options.
			StammbaumZeichnen(stammbaum);
		}
		#endregion

		#region Zugriffsmethoden

		/// <summary>
		/// Ruft den aktuell dargestellten Stammbaum ab oder legt ihn fest.
		/// </summary>
		public Stammbaum Stammbaum
		{
			get {return stammbaum;}
			set {stammbaum = value;}
		}
		
		/// <summary>
		/// Ruft die derzeitigen Einstellungen der Darstellung ab oder legt sie fest.
		/// </summary>
		public StammbaumDarstellungOptionen DarstellungsOptionen
		{
			get {return darstellungsOptionen;}
			// The given instance is kept as is rather than copied, so later changes made through
			// it show up here. Null is accepted.
			set {darstellungsOptionen = value;}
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
			this.contextMenuPerson = new System.Windows.Forms.ContextMenu();
			this.menuItemPersonAndereWaehlen = new System.Windows.Forms.MenuItem();
			this.menuItemPersonEntfernen = new System.Windows.Forms.MenuItem();
			// 
			// contextMenuPerson
			// 
			this.contextMenuPerson.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuItemPersonAndereWaehlen,
																								this.menuItemPersonEntfernen});
			// 
			// menuItemPersonAndereWaehlen
			// 
			this.menuItemPersonAndereWaehlen.Index = 0;
			this.menuItemPersonAndereWaehlen.Text = "Andere Person auswählen...";
			// 
			// menuItemPersonEntfernen
			// 
			this.menuItemPersonEntfernen.Index = 1;
			this.menuItemPersonEntfernen.Text = "Person entfernen...";
			// 
			// StammbaumDarstellungsControl
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Name = "StammbaumDarstellungsControl";

		}
		#endregion
	}
}
