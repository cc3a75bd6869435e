/*
 * Shows either one person's or one marriage's details in the same area: both detail controls are
 * docked to fill it, and personAnzeigen or heiratAnzeigen hands the object to its control and
 * makes only that one visible. Person and Heirat read back from the child controls, so each
 * returns the last object shown of its kind, even while the other control is visible.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Genea.Stammbaumdarstellung
{
	public class ObjektDetailControl : System.Windows.Forms.UserControl
	{
		private HeiratDetailControl heiratDetailControl;
		private PersonDetailControl personDetailControl;

		private System.ComponentModel.Container components = null;

		public ObjektDetailControl()
		{
			InitializeComponent();			
		}

		public void personAnzeigen(Person person) {
			personDetailControl.Person = person;
			personDetailControl.Visible = true;
			heiratDetailControl.Visible = false;
		}

		public void heiratAnzeigen(Heirat heirat) {
			heiratDetailControl.Heirat = heirat;
			heiratDetailControl.Visible = true;
			personDetailControl.Visible = false;
		}
		
		public Person Person {
			get {
				return personDetailControl.Person;
			}
		}

		public Heirat Heirat {
			get {
				return heiratDetailControl.Heirat;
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

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.heiratDetailControl = new HeiratDetailControl();
			this.personDetailControl = new PersonDetailControl();
			this.SuspendLayout();
			// 
			// heiratDetailControl
			// 
			this.heiratDetailControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.heiratDetailControl.Heirat = null;
			this.heiratDetailControl.Location = new System.Drawing.Point(0, 0);
			this.heiratDetailControl.Name = "heiratDetailControl";
			this.heiratDetailControl.Size = new System.Drawing.Size(328, 520);
			this.heiratDetailControl.TabIndex = 0;
			// 
			// personDetailControl
			// 
			this.personDetailControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.personDetailControl.Location = new System.Drawing.Point(0, 0);
			this.personDetailControl.Name = "personDetailControl";
			this.personDetailControl.Person = null;
			this.personDetailControl.Size = new System.Drawing.Size(328, 520);
			this.personDetailControl.TabIndex = 1;
			// 
			// ObjektDetailControl
			// 
			this.Controls.Add(this.personDetailControl);
			this.Controls.Add(this.heiratDetailControl);
			this.Name = "ObjektDetailControl";
			this.Size = new System.Drawing.Size(328, 520);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
