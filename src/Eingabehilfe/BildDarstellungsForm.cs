/*
 * Window that stacks a toolbar at the top and a status bar at the bottom, with a picture display
 * control filling the space between them. No toolbar buttons or event handlers are set up, so it
 * only arranges these three controls.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Genea.Eingabehilfe
{
	public class BildDarstellungsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.ToolBar symbolLeiste;
		private BildDarstellungsControl bildDarstellungsControl;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BildDarstellungsForm()
		{
			// Only builds the layout; no picture is loaded here.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.symbolLeiste = new System.Windows.Forms.ToolBar();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.bildDarstellungsControl = new Genea.Eingabehilfe.BildDarstellungsControl();
			this.SuspendLayout();
			// 
			// symbolLeiste
			// 
			this.symbolLeiste.ButtonSize = new System.Drawing.Size(16, 16);
			this.symbolLeiste.DropDownArrows = true;
			this.symbolLeiste.Location = new System.Drawing.Point(0, 0);
			this.symbolLeiste.Name = "symbolLeiste";
			this.symbolLeiste.ShowToolTips = true;
			this.symbolLeiste.Size = new System.Drawing.Size(416, 22);
			this.symbolLeiste.TabIndex = 0;
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 384);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(416, 16);
			this.statusBar.TabIndex = 2;
			// 
			// bildDarstellungsControl
			// 
			this.bildDarstellungsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bildDarstellungsControl.Location = new System.Drawing.Point(0, 22);
			this.bildDarstellungsControl.Name = "bildDarstellungsControl";
			this.bildDarstellungsControl.Size = new System.Drawing.Size(416, 362);
			this.bildDarstellungsControl.TabIndex = 3;
			// 
			// BildDarstellungsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(416, 400);
			this.Controls.Add(this.bildDarstellungsControl);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.symbolLeiste);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BildDarstellungsForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
