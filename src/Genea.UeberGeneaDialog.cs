/*
 * This is an about dialog with a logo, a tab control and a close button that ends the dialog with
 * DialogResult.OK. The tabs hold program information, the licence text and contact links. The
 * designer method builds every control, and then the constructor fills the licence tab from a text
 * file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Genea;
using Genea.ImExport;

namespace Genea
{
    #region Klassen

    /// <summary>
    /// Zusammenfassung für UeberGeneaDialog.
    /// </summary>
    public class UeberGeneaDialog : System.Windows.Forms.Form
    {
        #region Felder
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageInformationen;
        private System.Windows.Forms.TabPage tabPageLizenz;
        private System.Windows.Forms.TabPage tabPageKontakt;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.LinkLabel linkLabelGeneaHomepage;
        private System.Windows.Forms.TextBox textBoxGPLText;
        private System.Windows.Forms.LinkLabel linkLabelEmailGarnozo;
        private System.Windows.Forms.LinkLabel linkLabelEmailCalretix;
        private System.Windows.Forms.LinkLabel linkLabelEmaiZenrera;
        private System.Windows.Forms.Label labelEntwickler;
        private System.Windows.Forms.Label labelInformationen2;
        private System.Windows.Forms.Label labelInformationen1;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Konstruktor
        public UeberGeneaDialog()
        {
            // This must run first, because textBoxGPLText is created here and is null before the
            // call.
            InitializeComponent();
            // The licence is read from a relative path, so the dialog depends on the working
            // directory and throws when the file is missing.
            System.IO.FileInfo fileInfo = new System.IO.FileInfo("LICENSE.txt");
            System.IO.StreamReader reader = new System.IO.StreamReader(fileInfo.OpenRead());
            textBoxGPLText.Text = reader.ReadToEnd();
            // Closing the reader also closes the FileStream opened by OpenRead.
            reader.Close();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when the call comes from Dispose(). A finalizer call
            // passes false and skips them, and the base form then releases its own resources
            // either way.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht
        /// mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UeberGeneaDialog));
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageInformationen = new System.Windows.Forms.TabPage();
            this.labelInformationen2 = new System.Windows.Forms.Label();
            this.labelInformationen1 = new System.Windows.Forms.Label();
            this.tabPageLizenz = new System.Windows.Forms.TabPage();
            this.textBoxGPLText = new System.Windows.Forms.TextBox();
            this.tabPageKontakt = new System.Windows.Forms.TabPage();
            this.linkLabelEmailGarnozo = new System.Windows.Forms.LinkLabel();
            this.linkLabelEmailCalretix = new System.Windows.Forms.LinkLabel();
            this.linkLabelEmaiZenrera = new System.Windows.Forms.LinkLabel();
            this.labelEntwickler = new System.Windows.Forms.Label();
            this.linkLabelGeneaHomepage = new System.Windows.Forms.LinkLabel();
            this.buttonOk = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPageInformationen.SuspendLayout();
            this.tabPageLizenz.SuspendLayout();
            this.tabPageKontakt.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(8, 8);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(504, 152);
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageInformationen);
            this.tabControl.Controls.Add(this.tabPageLizenz);
            this.tabControl.Controls.Add(this.tabPageKontakt);
            this.tabControl.Location = new System.Drawing.Point(8, 168);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(496, 216);
            this.tabControl.TabIndex = 1;
            // 
            // tabPageInformationen
            // 
            this.tabPageInformationen.Controls.Add(this.labelInformationen2);
            this.tabPageInformationen.Controls.Add(this.labelInformationen1);
            this.tabPageInformationen.Location = new System.Drawing.Point(4, 22);
            this.tabPageInformationen.Name = "tabPageInformationen";
            this.tabPageInformationen.Size = new System.Drawing.Size(488, 190);
            this.tabPageInformationen.TabIndex = 0;
            this.tabPageInformationen.Text = "Informationen";
            // 
            // labelInformationen2
            // 
            this.labelInformationen2.Location = new System.Drawing.Point(24, 80);
            this.labelInformationen2.Name = "labelInformationen2";
            this.labelInformationen2.Size = new System.Drawing.Size(424, 96);
            this.labelInformationen2.TabIndex = 1;
            this.labelInformationen2.Text = "Genea bietet die Funktion, den Stammbaum einer Person zu suchen und im GEDCOM-For" +
                "mat zu speichern. Da diese Stammbamsuchfunktion umso umfassendere Stammbäume su" +
                "chen kann, je mehr Personendaten gespeichert sind, gibt es Bemühungen, alle jem" +
                "als von einem Genea-Benutzer eingegebenen Personendaten zentral zu speichern. U" +
                "m mehr über diese Bemühungen zu erfahren, besuchen Sie bitte die offizielle Gene" +
                "a-Homepage (siehe Kärtchen Kontakt).";
            // 
            // labelInformationen1
            // 
            this.labelInformationen1.Location = new System.Drawing.Point(24, 24);
            this.labelInformationen1.Name = "labelInformationen1";
            this.labelInformationen1.Size = new System.Drawing.Size(424, 56);
            this.labelInformationen1.TabIndex = 0;
            this.labelInformationen1.Text = "Genea ist ein Programm zur Eingabe von Personendaten. Genea wurde entwickelt, um" +
                " Gemeinden und Kirchen die einfache Digitalisierung ihrer Datenbestände zu ermö" +
                "glichen. Genea steht unter der sogennanten GPL (siehe nächstes Kärtchen) und kan" +
                "n daher von jedermann kostenlos verwendet werden.";
            // 
            // tabPageLizenz
            // 
            this.tabPageLizenz.Controls.Add(this.textBoxGPLText);
            this.tabPageLizenz.Location = new System.Drawing.Point(4, 22);
            this.tabPageLizenz.Name = "tabPageLizenz";
            this.tabPageLizenz.Size = new System.Drawing.Size(488, 190);
            this.tabPageLizenz.TabIndex = 1;
            this.tabPageLizenz.Text = "Lizenz - GPL";
            // 
            // textBoxGPLText
            // 
            this.textBoxGPLText.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBoxGPLText.Location = new System.Drawing.Point(16, 16);
            this.textBoxGPLText.Multiline = true;
            this.textBoxGPLText.Name = "textBoxGPLText";
            this.textBoxGPLText.ReadOnly = true;
            this.textBoxGPLText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxGPLText.Size = new System.Drawing.Size(456, 160);
            this.textBoxGPLText.TabIndex = 0;
            this.textBoxGPLText.Text = "";
            // 
            // tabPageKontakt
            // 
            this.tabPageKontakt.Controls.Add(this.linkLabelEmailGarnozo);
            this.tabPageKontakt.Controls.Add(this.linkLabelEmailCalretix);
            this.tabPageKontakt.Controls.Add(this.linkLabelEmaiZenrera);
            this.tabPageKontakt.Controls.Add(this.labelEntwickler);
            this.tabPageKontakt.Controls.Add(this.linkLabelGeneaHomepage);
            this.tabPageKontakt.Location = new System.Drawing.Point(4, 22);
            this.tabPageKontakt.Name = "tabPageKontakt";
            this.tabPageKontakt.Size = new System.Drawing.Size(488, 190);
            this.tabPageKontakt.TabIndex = 2;
            this.tabPageKontakt.Text = "Kontakt";
            // 
            // linkLabelEmailGarnozo
            // 
            this.linkLabelEmailGarnozo.Location = new System.Drawing.Point(216, 104);
            this.linkLabelEmailGarnozo.Name = "linkLabelEmailGarnozo";
            this.linkLabelEmailGarnozo.Size = new System.Drawing.Size(232, 23);
            this.linkLabelEmailGarnozo.TabIndex = 4;
            this.linkLabelEmailGarnozo.TabStop = true;
            this.linkLabelEmailGarnozo.Text = "mailto:entwickler3@genea.example";
            // 
            // linkLabelEmailCalretix
            // 
            this.linkLabelEmailCalretix.Location = new System.Drawing.Point(216, 80);
            this.linkLabelEmailCalretix.Name = "linkLabelEmailCalretix";
            this.linkLabelEmailCalretix.Size = new System.Drawing.Size(232, 23);
            this.linkLabelEmailCalretix.TabIndex = 3;
            this.linkLabelEmailCalretix.TabStop = true;
            this.linkLabelEmailCalretix.Text = "mailto:entwickler2@genea.example";
            // 
            // linkLabelEmaiZenrera
            // 
            this.linkLabelEmaiZenrera.Location = new System.Drawing.Point(216, 56);
            this.linkLabelEmaiZenrera.Name = "linkLabelEmaiZenrera";
            this.linkLabelEmaiZenrera.Size = new System.Drawing.Size(232, 23);
            this.linkLabelEmaiZenrera.TabIndex = 2;
            this.linkLabelEmaiZenrera.TabStop = true;
            this.linkLabelEmaiZenrera.Text = "mailto:entwickler1@genea.example";
            // 
            // labelEntwickler
            // 
            this.labelEntwickler.Location = new System.Drawing.Point(16, 56);
            this.labelEntwickler.Name = "labelEntwickler";
            this.labelEntwickler.Size = new System.Drawing.Size(184, 16);
            this.labelEntwickler.TabIndex = 1;
            this.labelEntwickler.Text = "Die Genea-Entwickler kontaktieren:";
            // 
            // linkLabelGeneaHomepage
            // 
            this.linkLabelGeneaHomepage.AutoSize = true;
            this.linkLabelGeneaHomepage.LinkArea = new System.Windows.Forms.LinkArea(16, 34);
            this.linkLabelGeneaHomepage.Location = new System.Drawing.Point(16, 16);
            this.linkLabelGeneaHomepage.Name = "linkLabelGeneaHomepage";
            this.linkLabelGeneaHomepage.Size = new System.Drawing.Size(272, 16);
            this.linkLabelGeneaHomepage.TabIndex = 0;
            this.linkLabelGeneaHomepage.TabStop = true;
            this.linkLabelGeneaHomepage.Text = "Genea Homepage: http://www.genea-projekte.example/";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(208, 400);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(104, 24);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "Schließen";
            // 
            // UeberGeneaDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(522, 439);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UeberGeneaDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Über Genea";
            this.tabControl.ResumeLayout(false);
            this.tabPageInformationen.ResumeLayout(false);
            this.tabPageLizenz.ResumeLayout(false);
            this.tabPageKontakt.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

    #endregion
}
