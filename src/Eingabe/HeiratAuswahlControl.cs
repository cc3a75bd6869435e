/*
 * Shows one person's marriages as a details-view list, one row per marriage with the partner's
 * name and the date. Each row keeps its Heirat in Tag, so the two selection properties map
 * selected rows back to marriage objects. Assigning Person rebuilds every row.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Genea.Eingabe
{
	/// <summary>
	/// Summary description for HeiratAuswahlControl.
	/// </summary>
	public class HeiratAuswahlControl : ListView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ColumnHeader columnHeaderPartner;
		private System.Windows.Forms.ColumnHeader columnHeaderDatum;

		private Person person;
		
		
		public HeiratAuswahlControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		public HeiratAuswahlControl(Person P) : this()
		{
			this.Person = P;	
		}
		[Bindable(false)]
		public Person Person 
		{
			get 
			{
				return this.person;	
			}
			set 
			{
				// A null value is ignored, so the previous person and its rows stay in place.
				if(value != null) 
				{
					person = value;
					// Rows are cleared before refilling, so reassigning the same person after a
					// change does not duplicate entries.
					this.Items.Clear();
					foreach(Heirat h in person.Heiraten) 
					{
						this.Items.Add(heiratToListViewItem(h));
					}
				}
			}
		}
		public Heirat[] GewaehlteHeiraten 
		{
			get 
			{
				// The array is sized by the selection count and filled in selection order.
				Heirat[] heiraten = new Heirat[this.SelectedIndices.Count];
				int counter = 0;
				foreach (ListViewItem lvi in this.SelectedItems) 
				{
					heiraten[counter++] = lvi.Tag as Heirat;
				}
				return heiraten;
			}
		}
		public Heirat GewaehlteHeirat
		{
			get 
			{
				// Indexing the empty selection throws, so callers must check SelectedItems.Count
				// first.
				return this.SelectedItems[0].Tag as Heirat;
			}
		}

		#region Hilfsmethoden
		ListViewItem heiratToListViewItem(Heirat H)
		{
			// The partner is the side that is not this person (compared with ==): if the person is
			// the groom, the bride is shown, otherwise the groom.
			Person partner = H.Braeutigam == this.Person ? H.Braut : H.Braeutigam;
			ListViewItem lvi = new ListViewItem(partner.Name);
			lvi.SubItems.Add(H.Datum.ToString());
			lvi.Tag = H;
			return lvi;
		}
		#endregion
		#region Component Designer generated code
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.columnHeaderPartner = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDatum = new System.Windows.Forms.ColumnHeader();
			// 
			// columnHeaderPartner
			// 
			this.columnHeaderPartner.Text = "Partner";
			this.columnHeaderPartner.Width = 120;
			// 
			// columnHeaderDatum
			// 
			this.columnHeaderDatum.Text = "Datum";
			this.columnHeaderDatum.Width = 100;
			// 
			// HeiratAuswahlControl
			// 
			this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderPartner,
				this.columnHeaderDatum});
			this.View = System.Windows.Forms.View.Details;

		}
		#endregion
	}
}
