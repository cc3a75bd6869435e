using System.ComponentModel;
using System.Windows.Forms;

namespace Genea.Eingabe
{
	/// <summary>
	/// Klasse KinderAuswahlControl:
	/// Bildet ein ListView-Control mit den Kinder einer Person .
	/// </summary>
	public class KinderAuswahlControl : System.Windows.Forms.ListView
	{
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderVaterMutter;
		private System.Windows.Forms.ColumnHeader columnHeaderGeburtsdatum;
		/// <summary>
		/// Die Person, deren Kinder angezeigt werden
		/// </summary>
		private Person person;

		private System.ComponentModel.Container components = null;

		// Constructors
		public KinderAuswahlControl()
		{
			InitializeComponent();
		}

		public KinderAuswahlControl(Person P)
			: this()
		{
			Person = P;
		}

		// Zugriffsmethoden
		public Person Person
		{
			get
			{
				return person;
			}
			set
			{
				// A null person leaves the stored person and the current rows unchanged.
				if (value == null) 
					return;
				// Stored before the loop because personToListViewItem reads this.Person to pick
				// the second column.
				person = value;
				this.Items.Clear();
				foreach (Person P in value.Kinder)
					this.Items.Add(personToListViewItem(P));
			}
		} // Ende prop Person

		// weitere Methoden
		/// <summary>
		/// Wandelt eine Person in ein für das ListView passendes ListViewItem um
		/// </summary>
		/// <param name="P">Die zu wandelnde Person</param>
		/// <returns>Das gewandelte ListViewItem</returns>
		private ListViewItem personToListViewItem(Person P)
		{
			ListViewItem item = new ListViewItem(P.Name);
			// The second column shows the other parent. That is the mother when the listed person
			// is male and the father when female. Otherwise it shows "Unbekannt".
			if (this.Person.Geschlecht == Geschlecht.Maennlich)
				item.SubItems.Add(P.Mutter.Name);
			else if  (this.Person.Geschlecht == Geschlecht.Weiblich)
				item.SubItems.Add(P.Vater.Name);
			else
				item.SubItems.Add("Unbekannt");
			item.SubItems.Add(P.Geburtsdatum.ToString());
			// The child is kept in Tag so the chosen children can be read back.
			item.Tag = P;

			return item;
		}

		#region Vom Systen erzeugt

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderVaterMutter = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGeburtsdatum = new System.Windows.Forms.ColumnHeader();
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 120;
			// 
			// columnHeaderVaterMutter
			// 
			this.columnHeaderVaterMutter.Text = "Vater / Mutter";
			this.columnHeaderVaterMutter.Width = 120;
			// 
			// columnHeaderGeburtsdatum
			// 
			this.columnHeaderGeburtsdatum.Text = "Geburtsdatum";
			this.columnHeaderGeburtsdatum.Width = 100;
			// 
			// Columns
			// 
			this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																			  this.columnHeaderName,
																			  this.columnHeaderVaterMutter,
																			  this.columnHeaderGeburtsdatum});
			this.View = System.Windows.Forms.View.Details;
		}
		#endregion // Ende System-generierter Code

	}
}
