/*
 * Shows one person's data read-only. Setting Person copies the names, parents, birth and baptism,
 * home address and occupation into read-only text boxes, and fills one list with the marriages and
 * another with the children. The parent objects and the two collections are also kept in the
 * controls' Tag.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Genea.Stammbaumdarstellung
{
	public class PersonDetailControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelVorname;
		private System.Windows.Forms.Label labelNachnameBeiGeburt;
		private System.Windows.Forms.Label labelVater;
		private System.Windows.Forms.Label labelMutter;
		private System.Windows.Forms.Label labelGeburt;
		private System.Windows.Forms.Label labelTaufdatum;
		private System.Windows.Forms.Label labelWohnadresse;
		private System.Windows.Forms.Label labelBeruf;
		private System.Windows.Forms.TextBox textBoxVorname;
		private System.Windows.Forms.TextBox textBoxNachnameBeiGeburt;
		private System.Windows.Forms.TextBox textBoxVater;
		private System.Windows.Forms.TextBox textBoxMutter;
		private System.Windows.Forms.TextBox textBoxGeburt;
		private System.Windows.Forms.TextBox textBoxTaufdatum;
		private System.Windows.Forms.TextBox textBoxWohnadresse;
		private System.Windows.Forms.TextBox textBoxBeruf;
		private System.Windows.Forms.Label labelHeiraten;
		private System.Windows.Forms.ListBox listBoxHeiraten;
		private System.Windows.Forms.Label labelKinder;
		private System.Windows.Forms.ListBox listBoxKinder;
		private System.Windows.Forms.Label labelNachname;
		private System.Windows.Forms.TextBox textBoxNachname;

		private Person person;

		private System.ComponentModel.Container components = null;

		public PersonDetailControl()
		{
			InitializeComponent();			
		}

		public Person Person {
			get {
				return person;
			}
			set {
				// A null value is ignored, so the boxes keep showing the person set before, or
				// stay empty if none was set.
				if (value == null) return;
				person = value;

				textBoxVorname.Text = person.Vorname;
				textBoxNachnameBeiGeburt.Text = person.NachnameBeiGeburt;
				textBoxNachname.Text = person.Nachname;
				// Text shows the father as a string while Tag keeps the Person object itself; the
				// mother is handled the same way.
				textBoxVater.Text = person.Vater.ToString();
				textBoxVater.Tag = person.Vater;
				textBoxMutter.Text = person.Mutter.ToString();
				textBoxMutter.Tag = person.Mutter;
				textBoxGeburt.Text = person.Geburtsdatum + " in " + person.Geburtsadresse;
				textBoxTaufdatum.Text = person.Taufdatum.ToString();
				textBoxWohnadresse.Text = person.Wohnadresse.ToString();
				textBoxBeruf.Text = person.Beruf;
				// The list boxes show the partner and date of each marriage, and the children; the
				// collections are kept as Tag.
				listBoxHeiraten.Tag = person.Heiraten;
				listBoxKinder.Tag = person.Kinder;
				// Cleared first, so entries of the previously shown person do not remain.
				listBoxHeiraten.Items.Clear();
				foreach (Heirat h in person.Heiraten)
					listBoxHeiraten.Items.Add((h.Braeutigam == person ? h.Braut : h.Braeutigam) + ", " + h.Datum);
				listBoxKinder.Items.Clear();
				// Children are added as objects, so the list shows each one's ToString text and
				// keeps the objects themselves as items.
				listBoxKinder.Items.AddRange(person.Kinder.ToArray());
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
			this.labelVorname = new System.Windows.Forms.Label();
			this.textBoxVorname = new System.Windows.Forms.TextBox();
			this.labelNachnameBeiGeburt = new System.Windows.Forms.Label();
			this.textBoxNachnameBeiGeburt = new System.Windows.Forms.TextBox();
			this.labelVater = new System.Windows.Forms.Label();
			this.textBoxVater = new System.Windows.Forms.TextBox();
			this.labelMutter = new System.Windows.Forms.Label();
			this.textBoxMutter = new System.Windows.Forms.TextBox();
			this.labelGeburt = new System.Windows.Forms.Label();
			this.textBoxGeburt = new System.Windows.Forms.TextBox();
			this.labelTaufdatum = new System.Windows.Forms.Label();
			this.textBoxTaufdatum = new System.Windows.Forms.TextBox();
			this.labelWohnadresse = new System.Windows.Forms.Label();
			this.textBoxWohnadresse = new System.Windows.Forms.TextBox();
			this.labelBeruf = new System.Windows.Forms.Label();
			this.textBoxBeruf = new System.Windows.Forms.TextBox();
			this.labelHeiraten = new System.Windows.Forms.Label();
			this.listBoxHeiraten = new System.Windows.Forms.ListBox();
			this.labelKinder = new System.Windows.Forms.Label();
			this.listBoxKinder = new System.Windows.Forms.ListBox();
			this.labelNachname = new System.Windows.Forms.Label();
			this.textBoxNachname = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// labelVorname
			// 
			this.labelVorname.AutoSize = true;
			this.labelVorname.Location = new System.Drawing.Point(8, 8);
			this.labelVorname.Name = "labelVorname";
			this.labelVorname.Size = new System.Drawing.Size(53, 16);
			this.labelVorname.TabIndex = 0;
			this.labelVorname.Text = "Vorname:";
			// 
			// textBoxVorname
			// 
			this.textBoxVorname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxVorname.Location = new System.Drawing.Point(8, 24);
			this.textBoxVorname.Name = "textBoxVorname";
			this.textBoxVorname.ReadOnly = true;
			this.textBoxVorname.Size = new System.Drawing.Size(248, 20);
			this.textBoxVorname.TabIndex = 1;
			this.textBoxVorname.Text = "";
			// 
			// labelNachnameBeiGeburt
			// 
			this.labelNachnameBeiGeburt.AutoSize = true;
			this.labelNachnameBeiGeburt.Location = new System.Drawing.Point(8, 56);
			this.labelNachnameBeiGeburt.Name = "labelNachnameBeiGeburt";
			this.labelNachnameBeiGeburt.Size = new System.Drawing.Size(118, 16);
			this.labelNachnameBeiGeburt.TabIndex = 2;
			this.labelNachnameBeiGeburt.Text = "Nachname bei Geburt:";
			// 
			// textBoxNachnameBeiGeburt
			// 
			this.textBoxNachnameBeiGeburt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNachnameBeiGeburt.Location = new System.Drawing.Point(8, 72);
			this.textBoxNachnameBeiGeburt.Name = "textBoxNachnameBeiGeburt";
			this.textBoxNachnameBeiGeburt.ReadOnly = true;
			this.textBoxNachnameBeiGeburt.Size = new System.Drawing.Size(248, 20);
			this.textBoxNachnameBeiGeburt.TabIndex = 3;
			this.textBoxNachnameBeiGeburt.Text = "";
			// 
			// labelVater
			// 
			this.labelVater.AutoSize = true;
			this.labelVater.Location = new System.Drawing.Point(8, 152);
			this.labelVater.Name = "labelVater";
			this.labelVater.Size = new System.Drawing.Size(34, 16);
			this.labelVater.TabIndex = 4;
			this.labelVater.Text = "Vater:";
			// 
			// textBoxVater
			// 
			this.textBoxVater.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxVater.Location = new System.Drawing.Point(8, 168);
			this.textBoxVater.Name = "textBoxVater";
			this.textBoxVater.ReadOnly = true;
			this.textBoxVater.Size = new System.Drawing.Size(248, 20);
			this.textBoxVater.TabIndex = 5;
			this.textBoxVater.Text = "";
			// 
			// labelMutter
			// 
			this.labelMutter.AutoSize = true;
			this.labelMutter.Location = new System.Drawing.Point(8, 200);
			this.labelMutter.Name = "labelMutter";
			this.labelMutter.Size = new System.Drawing.Size(39, 16);
			this.labelMutter.TabIndex = 6;
			this.labelMutter.Text = "Mutter:";
			// 
			// textBoxMutter
			// 
			this.textBoxMutter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxMutter.Location = new System.Drawing.Point(8, 216);
			this.textBoxMutter.Name = "textBoxMutter";
			this.textBoxMutter.ReadOnly = true;
			this.textBoxMutter.Size = new System.Drawing.Size(248, 20);
			this.textBoxMutter.TabIndex = 7;
			this.textBoxMutter.Text = "";
			// 
			// labelGeburt
			// 
			this.labelGeburt.AutoSize = true;
			this.labelGeburt.Location = new System.Drawing.Point(8, 248);
			this.labelGeburt.Name = "labelGeburt";
			this.labelGeburt.Size = new System.Drawing.Size(42, 16);
			this.labelGeburt.TabIndex = 8;
			this.labelGeburt.Text = "Geburt:";
			// 
			// textBoxGeburt
			// 
			this.textBoxGeburt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxGeburt.Location = new System.Drawing.Point(8, 264);
			this.textBoxGeburt.Name = "textBoxGeburt";
			this.textBoxGeburt.ReadOnly = true;
			this.textBoxGeburt.Size = new System.Drawing.Size(248, 20);
			this.textBoxGeburt.TabIndex = 9;
			this.textBoxGeburt.Text = "";
			// 
			// labelTaufdatum
			// 
			this.labelTaufdatum.AutoSize = true;
			this.labelTaufdatum.Location = new System.Drawing.Point(8, 296);
			this.labelTaufdatum.Name = "labelTaufdatum";
			this.labelTaufdatum.Size = new System.Drawing.Size(61, 16);
			this.labelTaufdatum.TabIndex = 10;
			this.labelTaufdatum.Text = "Taufdatum:";
			// 
			// textBoxTaufdatum
			// 
			this.textBoxTaufdatum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTaufdatum.Location = new System.Drawing.Point(8, 312);
			this.textBoxTaufdatum.Name = "textBoxTaufdatum";
			this.textBoxTaufdatum.ReadOnly = true;
			this.textBoxTaufdatum.Size = new System.Drawing.Size(248, 20);
			this.textBoxTaufdatum.TabIndex = 11;
			this.textBoxTaufdatum.Text = "";
			// 
			// labelWohnadresse
			// 
			this.labelWohnadresse.AutoSize = true;
			this.labelWohnadresse.Location = new System.Drawing.Point(8, 344);
			this.labelWohnadresse.Name = "labelWohnadresse";
			this.labelWohnadresse.Size = new System.Drawing.Size(119, 16);
			this.labelWohnadresse.TabIndex = 12;
			this.labelWohnadresse.Text = "Wohnort und -adresse:";
			// 
			// textBoxWohnadresse
			// 
			this.textBoxWohnadresse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxWohnadresse.Location = new System.Drawing.Point(8, 360);
			this.textBoxWohnadresse.Name = "textBoxWohnadresse";
			this.textBoxWohnadresse.ReadOnly = true;
			this.textBoxWohnadresse.Size = new System.Drawing.Size(248, 20);
			this.textBoxWohnadresse.TabIndex = 13;
			this.textBoxWohnadresse.Text = "";
			// 
			// labelBeruf
			// 
			this.labelBeruf.AutoSize = true;
			this.labelBeruf.Location = new System.Drawing.Point(8, 392);
			this.labelBeruf.Name = "labelBeruf";
			this.labelBeruf.Size = new System.Drawing.Size(34, 16);
			this.labelBeruf.TabIndex = 14;
			this.labelBeruf.Text = "Beruf:";
			// 
			// textBoxBeruf
			// 
			this.textBoxBeruf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxBeruf.Location = new System.Drawing.Point(8, 408);
			this.textBoxBeruf.Name = "textBoxBeruf";
			this.textBoxBeruf.ReadOnly = true;
			this.textBoxBeruf.Size = new System.Drawing.Size(248, 20);
			this.textBoxBeruf.TabIndex = 15;
			this.textBoxBeruf.Text = "";
			// 
			// labelHeiraten
			// 
			this.labelHeiraten.AutoSize = true;
			this.labelHeiraten.Location = new System.Drawing.Point(8, 440);
			this.labelHeiraten.Name = "labelHeiraten";
			this.labelHeiraten.Size = new System.Drawing.Size(50, 16);
			this.labelHeiraten.TabIndex = 16;
			this.labelHeiraten.Text = "Heiraten:";
			// 
			// listBoxHeiraten
			// 
			this.listBoxHeiraten.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxHeiraten.Location = new System.Drawing.Point(8, 456);
			this.listBoxHeiraten.Name = "listBoxHeiraten";
			this.listBoxHeiraten.Size = new System.Drawing.Size(248, 43);
			this.listBoxHeiraten.TabIndex = 17;
			// 
			// labelKinder
			// 
			this.labelKinder.AutoSize = true;
			this.labelKinder.Location = new System.Drawing.Point(8, 512);
			this.labelKinder.Name = "labelKinder";
			this.labelKinder.Size = new System.Drawing.Size(40, 16);
			this.labelKinder.TabIndex = 18;
			this.labelKinder.Text = "Kinder:";
			// 
			// listBoxKinder
			// 
			this.listBoxKinder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxKinder.Location = new System.Drawing.Point(8, 528);
			this.listBoxKinder.Name = "listBoxKinder";
			this.listBoxKinder.Size = new System.Drawing.Size(248, 43);
			this.listBoxKinder.TabIndex = 19;
			// 
			// labelNachname
			// 
			this.labelNachname.AutoSize = true;
			this.labelNachname.Location = new System.Drawing.Point(8, 104);
			this.labelNachname.Name = "labelNachname";
			this.labelNachname.Size = new System.Drawing.Size(62, 16);
			this.labelNachname.TabIndex = 20;
			this.labelNachname.Text = "Nachname:";
			// 
			// textBoxNachname
			// 
			this.textBoxNachname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNachname.Location = new System.Drawing.Point(8, 120);
			this.textBoxNachname.Name = "textBoxNachname";
			this.textBoxNachname.ReadOnly = true;
			this.textBoxNachname.Size = new System.Drawing.Size(248, 20);
			this.textBoxNachname.TabIndex = 21;
			this.textBoxNachname.Text = "";
			// 
			// PersonDetailControl
			// 
			this.Controls.Add(this.textBoxNachname);
			this.Controls.Add(this.labelNachname);
			this.Controls.Add(this.listBoxKinder);
			this.Controls.Add(this.labelKinder);
			this.Controls.Add(this.listBoxHeiraten);
			this.Controls.Add(this.labelHeiraten);
			this.Controls.Add(this.textBoxBeruf);
			this.Controls.Add(this.labelBeruf);
			this.Controls.Add(this.textBoxWohnadresse);
			this.Controls.Add(this.labelWohnadresse);
			this.Controls.Add(this.textBoxTaufdatum);
			this.Controls.Add(this.labelTaufdatum);
			this.Controls.Add(this.textBoxGeburt);
			this.Controls.Add(this.labelGeburt);
			this.Controls.Add(this.textBoxMutter);
			this.Controls.Add(this.labelMutter);
			this.Controls.Add(this.textBoxVater);
			this.Controls.Add(this.labelVater);
			this.Controls.Add(this.textBoxNachnameBeiGeburt);
			this.Controls.Add(this.labelNachnameBeiGeburt);
			this.Controls.Add(this.textBoxVorname);
			this.Controls.Add(this.labelVorname);
			this.Name = "PersonDetailControl";
			this.Size = new System.Drawing.Size(264, 584);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
