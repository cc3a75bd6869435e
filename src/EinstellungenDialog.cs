/*
 * Shows a fixed-size settings form: a general tab for a local storage folder, and a server tab for
 * the database host, port, user name and password. The constructor maps five setting names to the
 * controls that hold them. GetEinstellung and SetEinstellung read and write those controls, so the
 * form itself stores the values. Leave handlers write each control back through SetEinstellung,
 * and a folder entry that names no existing directory is replaced by the program's start folder.
 * OK and Abbrechen close the form with DialogResult OK or Cancel.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Genea
{
	public class EinstellungenDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageAllgemein;
		private System.Windows.Forms.TabPage tabPageServer;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonAbbrechen;
		private System.Windows.Forms.Label labelDatenbankServer;
		private System.Windows.Forms.TextBox textBoxDatenbankServer;
		private System.Windows.Forms.Label labelDatenbankServerPort;
		private System.Windows.Forms.Label labelBenutzername;
		private System.Windows.Forms.TextBox textBoxBenutzername;
		private System.Windows.Forms.TextBox textBoxPasswort;
		private System.Windows.Forms.Label labelPasswort;
		private System.Windows.Forms.TextBox textBoxSpeicherortLokal;
		private System.Windows.Forms.Button buttonDurchsuchen;
		private System.Windows.Forms.Label labelLokaleDateienSpeicherort;
		/// <summary>
		/// InitializeComponent limits this control to 0 through 65535, so SetEinstellung for
		/// db-port with a value outside that range fails in the control's Value setter.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownPort;


		// Hashtable Key = Einstellungsname Value = Control das Änderungen aufnimmt
		private Hashtable einstellungenControls;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run before the map is built, because the Add calls store the
		/// control instances it creates, and the fields are null until then.
		/// </summary>
		public EinstellungenDialog()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			einstellungenControls = new Hashtable();
			einstellungenControls.Add("db-server", textBoxDatenbankServer);
			einstellungenControls.Add("db-port", numericUpDownPort);
			einstellungenControls.Add("db-benutzername", textBoxBenutzername);
			einstellungenControls.Add("db-passwort", textBoxPasswort);
			einstellungenControls.Add("lokal-speicherort", textBoxSpeicherortLokal);
		}

		public string[] EinstellungsNamen
		{
			get
			{
				string[] erg = new string[einstellungenControls.Keys.Count];
				int i = 0;
				// The names come out in the Hashtable's enumeration order, not in the order of the
				// Add calls in the constructor.
				foreach (string k in einstellungenControls.Keys)
					erg[i++] = k;
				return erg;
			}
		}

		/// <summary>
		/// Name must be one of the five registered keys; an unknown name yields null from the
		/// Hashtable, and the GetType call then throws. Text boxes give their Text string, the port
		/// box its decimal Value.
		/// </summary>
		public object GetEinstellung(string Name)
		{
			object erg = einstellungenControls[Name];
			System.Type t = erg.GetType();
			// This compares exact types, so a control of a class derived from TextBox or
			// NumericUpDown would fall to the null branch.
			if (t == typeof(TextBox))
				return (erg as TextBox).Text;
			else if (t == typeof(NumericUpDown))
				return (erg as NumericUpDown).Value;
			else 
				return null;
		}

		/// <summary>
		/// Numbers pass through their string form: an int 3306 becomes "3306" and then 3306m. Text
		/// that decimal.Parse cannot read throws, and Wert must not be null, since ToString is
		/// called on it.
		/// </summary>
		public void SetEinstellung(string Name, object Wert)
		{
			object erg = einstellungenControls[Name];
			System.Type t = erg.GetType();
			if (t == typeof(TextBox))
				(erg as TextBox).Text = Wert.ToString();
			else if (t == typeof(NumericUpDown))
				(erg as NumericUpDown).Value = decimal.Parse(Wert.ToString());
					
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageAllgemein = new System.Windows.Forms.TabPage();
			this.buttonDurchsuchen = new System.Windows.Forms.Button();
			this.textBoxSpeicherortLokal = new System.Windows.Forms.TextBox();
			this.labelLokaleDateienSpeicherort = new System.Windows.Forms.Label();
			this.tabPageServer = new System.Windows.Forms.TabPage();
			this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
			this.labelPasswort = new System.Windows.Forms.Label();
			this.textBoxPasswort = new System.Windows.Forms.TextBox();
			this.textBoxBenutzername = new System.Windows.Forms.TextBox();
			this.labelBenutzername = new System.Windows.Forms.Label();
			this.labelDatenbankServerPort = new System.Windows.Forms.Label();
			this.textBoxDatenbankServer = new System.Windows.Forms.TextBox();
			this.labelDatenbankServer = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonAbbrechen = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPageAllgemein.SuspendLayout();
			this.tabPageServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageAllgemein);
			this.tabControl1.Controls.Add(this.tabPageServer);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(432, 144);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPageAllgemein
			// 
			this.tabPageAllgemein.Controls.Add(this.buttonDurchsuchen);
			this.tabPageAllgemein.Controls.Add(this.textBoxSpeicherortLokal);
			this.tabPageAllgemein.Controls.Add(this.labelLokaleDateienSpeicherort);
			this.tabPageAllgemein.Location = new System.Drawing.Point(4, 22);
			this.tabPageAllgemein.Name = "tabPageAllgemein";
			this.tabPageAllgemein.Size = new System.Drawing.Size(424, 118);
			this.tabPageAllgemein.TabIndex = 0;
			this.tabPageAllgemein.Text = "Allgemein";
			// 
			// buttonDurchsuchen
			// 
			this.buttonDurchsuchen.Location = new System.Drawing.Point(304, 32);
			this.buttonDurchsuchen.Name = "buttonDurchsuchen";
			this.buttonDurchsuchen.Size = new System.Drawing.Size(112, 24);
			this.buttonDurchsuchen.TabIndex = 2;
			this.buttonDurchsuchen.Text = "Durchsuchen";
			this.buttonDurchsuchen.Click += new System.EventHandler(this.buttonDurchsuchen_Click);
			// 
			// textBoxSpeicherortLokal
			// 
			this.textBoxSpeicherortLokal.Location = new System.Drawing.Point(8, 32);
			this.textBoxSpeicherortLokal.Name = "textBoxSpeicherortLokal";
			this.textBoxSpeicherortLokal.Size = new System.Drawing.Size(288, 20);
			this.textBoxSpeicherortLokal.TabIndex = 1;
			this.textBoxSpeicherortLokal.Text = "";
			this.textBoxSpeicherortLokal.Leave += new System.EventHandler(this.textBoxSpeicherortLokal_Leave);
			// 
			// labelLokaleDateienSpeicherort
			// 
			this.labelLokaleDateienSpeicherort.AutoSize = true;
			this.labelLokaleDateienSpeicherort.Location = new System.Drawing.Point(8, 16);
			this.labelLokaleDateienSpeicherort.Name = "labelLokaleDateienSpeicherort";
			this.labelLokaleDateienSpeicherort.Size = new System.Drawing.Size(156, 16);
			this.labelLokaleDateienSpeicherort.TabIndex = 0;
			this.labelLokaleDateienSpeicherort.Text = "Speicherort für lokale Dateien:";
			// 
			// tabPageServer
			// 
			this.tabPageServer.Controls.Add(this.numericUpDownPort);
			this.tabPageServer.Controls.Add(this.labelPasswort);
			this.tabPageServer.Controls.Add(this.textBoxPasswort);
			this.tabPageServer.Controls.Add(this.textBoxBenutzername);
			this.tabPageServer.Controls.Add(this.labelBenutzername);
			this.tabPageServer.Controls.Add(this.labelDatenbankServerPort);
			this.tabPageServer.Controls.Add(this.textBoxDatenbankServer);
			this.tabPageServer.Controls.Add(this.labelDatenbankServer);
			this.tabPageServer.Location = new System.Drawing.Point(4, 22);
			this.tabPageServer.Name = "tabPageServer";
			this.tabPageServer.Size = new System.Drawing.Size(424, 118);
			this.tabPageServer.TabIndex = 1;
			this.tabPageServer.Text = "Server";
			// 
			// numericUpDownPort
			// 
			this.numericUpDownPort.Location = new System.Drawing.Point(176, 32);
			this.numericUpDownPort.Maximum = new decimal(65535);
			this.numericUpDownPort.Name = "numericUpDownPort";
			this.numericUpDownPort.Size = new System.Drawing.Size(104, 20);
			this.numericUpDownPort.TabIndex = 8;
			this.numericUpDownPort.Leave += new System.EventHandler(this.numericUpDownPort_Leave);
			// 
			// labelPasswort
			// 
			this.labelPasswort.AutoSize = true;
			this.labelPasswort.Location = new System.Drawing.Point(176, 64);
			this.labelPasswort.Name = "labelPasswort";
			this.labelPasswort.Size = new System.Drawing.Size(54, 16);
			this.labelPasswort.TabIndex = 7;
			this.labelPasswort.Text = "Passwort:";
			// 
			// textBoxPasswort
			// 
			this.textBoxPasswort.Location = new System.Drawing.Point(176, 80);
			this.textBoxPasswort.Name = "textBoxPasswort";
			this.textBoxPasswort.PasswordChar = '*';
			this.textBoxPasswort.Size = new System.Drawing.Size(104, 20);
			this.textBoxPasswort.TabIndex = 6;
			this.textBoxPasswort.Text = "";
			this.textBoxPasswort.Leave += new System.EventHandler(this.textBoxPasswort_Leave);
			// 
			// textBoxBenutzername
			// 
			this.textBoxBenutzername.Location = new System.Drawing.Point(8, 80);
			this.textBoxBenutzername.Name = "textBoxBenutzername";
			this.textBoxBenutzername.Size = new System.Drawing.Size(160, 20);
			this.textBoxBenutzername.TabIndex = 5;
			this.textBoxBenutzername.Text = "";
			this.textBoxBenutzername.Leave += new System.EventHandler(this.textBoxBenutzername_Leave);
			// 
			// labelBenutzername
			// 
			this.labelBenutzername.AutoSize = true;
			this.labelBenutzername.Location = new System.Drawing.Point(8, 64);
			this.labelBenutzername.Name = "labelBenutzername";
			this.labelBenutzername.Size = new System.Drawing.Size(81, 16);
			this.labelBenutzername.TabIndex = 4;
			this.labelBenutzername.Text = "Benutzername:";
			// 
			// labelDatenbankServerPort
			// 
			this.labelDatenbankServerPort.AutoSize = true;
			this.labelDatenbankServerPort.Location = new System.Drawing.Point(176, 16);
			this.labelDatenbankServerPort.Name = "labelDatenbankServerPort";
			this.labelDatenbankServerPort.Size = new System.Drawing.Size(28, 16);
			this.labelDatenbankServerPort.TabIndex = 2;
			this.labelDatenbankServerPort.Text = "Port:";
			// 
			// textBoxDatenbankServer
			// 
			this.textBoxDatenbankServer.Location = new System.Drawing.Point(8, 32);
			this.textBoxDatenbankServer.Name = "textBoxDatenbankServer";
			this.textBoxDatenbankServer.Size = new System.Drawing.Size(160, 20);
			this.textBoxDatenbankServer.TabIndex = 1;
			this.textBoxDatenbankServer.Text = "";
			this.textBoxDatenbankServer.Leave += new System.EventHandler(this.textBoxDatenbankServer_Leave);
			// 
			// labelDatenbankServer
			// 
			this.labelDatenbankServer.AutoSize = true;
			this.labelDatenbankServer.Location = new System.Drawing.Point(8, 16);
			this.labelDatenbankServer.Name = "labelDatenbankServer";
			this.labelDatenbankServer.Size = new System.Drawing.Size(99, 16);
			this.labelDatenbankServer.TabIndex = 0;
			this.labelDatenbankServer.Text = "Datenbank-Server:";
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(448, 32);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(144, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			// 
			// buttonAbbrechen
			// 
			this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAbbrechen.Location = new System.Drawing.Point(448, 64);
			this.buttonAbbrechen.Name = "buttonAbbrechen";
			this.buttonAbbrechen.Size = new System.Drawing.Size(144, 23);
			this.buttonAbbrechen.TabIndex = 2;
			this.buttonAbbrechen.Text = "Abbrechen";
			// 
			// EinstellungenDialog
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonAbbrechen;
			this.ClientSize = new System.Drawing.Size(600, 160);
			this.Controls.Add(this.buttonAbbrechen);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EinstellungenDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Programmeinstellungen";
			this.Load += new System.EventHandler(this.EinstellungenDialog_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPageAllgemein.ResumeLayout(false);
			this.tabPageServer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void EinstellungenDialog_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// A cancelled folder dialog leaves the field unchanged. A chosen path is written with
		/// SetEinstellung and does not pass the directory check in the Leave handler.
		/// </summary>
		private void buttonDurchsuchen_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog ofd = new FolderBrowserDialog();
			if (ofd.ShowDialog() == DialogResult.OK)
				SetEinstellung("lokal-speicherort", ofd.SelectedPath);
		}

		private void textBoxSpeicherortLokal_Leave(object sender, System.EventArgs e)
		{
			if (!System.IO.Directory.Exists(GetEinstellung("lokal-speicherort").ToString()))
			{
				// The message is shown before the reset so that it still quotes the rejected
				// entry.
				falscheEinstellung("lokal-speicherort");
				SetEinstellung("lokal-speicherort", Application.StartupPath);
			}
			else
				SetEinstellung("lokal-speicherort", (sender as TextBox).Text);
		}

		private void falscheEinstellung(string keyname)
		{
			MessageBox.Show("Ihre Eingabe " + 
				GetEinstellung(keyname) + " ist keine gültige Eingabe.",
				"Achtung, Ihre Eingabe wurde zurückgesetzt");
		}

		private void numericUpDownPort_ValueChanged(object sender, System.EventArgs e)
		{
			SetEinstellung("db-port", (sender as NumericUpDown).Value);
		}

		/// <summary>
		/// This Leave handler and the ones below it write their control's current value back under
		/// its setting name through SetEinstellung.
		/// </summary>
		private void textBoxDatenbankServer_Leave(object sender, System.EventArgs e)
		{
			SetEinstellung("db-server", (sender as TextBox).Text);
		}

		private void numericUpDownPort_Leave(object sender, System.EventArgs e)
		{
			SetEinstellung("db-port", (sender as NumericUpDown).Value);
		}

		private void textBoxBenutzername_Leave(object sender, System.EventArgs e)
		{
			SetEinstellung("db-benutzername", (sender as TextBox).Text);
		}

		private void textBoxPasswort_Leave(object sender, System.EventArgs e)
		{
			SetEinstellung("db-passwort", (sender as TextBox).Text);
		}
	}
}
