using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Genea.Eingabe
{
	/// <summary>
	/// Zeigt die Detailinformationen einer Person in einem Fenster an
	/// </summary>
	public class PersonDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonSchliessen;
		private Genea.Stammbaumdarstellung.PersonDetailControl personDetailControl;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		// Felder für Properties
		private Person person;

		/// <summary>
		/// InitializeComponent has to run before Person is set, because the Person setter writes
		/// into personDetailControl.
		/// </summary>
		public PersonDetailForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chaining to this() creates personDetailControl first; without it the assignment below
		/// would hit a null control.
		/// </summary>
		public PersonDetailForm(Person P):this()
		{
			this.Person = P;
		}

		/// <summary>
		/// Property Person: zeigt die Details the gegebenen Person an
		/// </summary>
		public Person Person
		{
			get
			{
				return person;
			}
			// The control gets the same reference, so the form and the control always show one
			// person object.
			set
			{
				person = value;
				personDetailControl.Person = value;
			}
		}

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
			this.buttonSchliessen = new System.Windows.Forms.Button();
			this.personDetailControl = new Genea.Stammbaumdarstellung.PersonDetailControl();
			this.SuspendLayout();
			// 
			// buttonSchliessen
			// 
			this.buttonSchliessen.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonSchliessen.Location = new System.Drawing.Point(0, 585);
			this.buttonSchliessen.Name = "buttonSchliessen";
			this.buttonSchliessen.Size = new System.Drawing.Size(264, 23);
			this.buttonSchliessen.TabIndex = 0;
			this.buttonSchliessen.Text = "Schließen";
			this.buttonSchliessen.Click += new System.EventHandler(this.buttonSchliessen_Click);
			// 
			// personDetailControl
			// 
			this.personDetailControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.personDetailControl.Location = new System.Drawing.Point(0, 0);
			this.personDetailControl.Name = "personDetailControl";
			this.personDetailControl.Person = null;
			this.personDetailControl.Size = new System.Drawing.Size(264, 585);
			this.personDetailControl.TabIndex = 1;
			// 
			// PersonDetailForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(264, 608);
			this.Controls.Add(this.personDetailControl);
			this.Controls.Add(this.buttonSchliessen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PersonDetailForm";
			this.ShowInTaskbar = false;
			this.Text = "Detailinformationen zu ...";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Tritt ein, wenn der Benutzer den Button 'Schliessen' anklickt
		/// </summary>
		private void buttonSchliessen_Click(object sender, System.EventArgs e)
		{
			// Close also disposes this modeless form.
			this.Close();
		}
	}
}
