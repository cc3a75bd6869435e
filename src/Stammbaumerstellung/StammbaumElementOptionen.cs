namespace Genea.Stammbaumerstellung
{
	/// <summary>
	/// Zusätzliche Einstellungen für die Erstellung des Stammbaums
	/// </summary>
	public class StammbaumElementOptionen
	{
		private bool geschwisterAnzeigen;
		private bool halbgeschwisterAnzeigen;

		public StammbaumElementOptionen(bool GeschwisterAnzeigen,bool HalbgeschwisterAnzegen)
		{
			this.GeschwisterAnzeigen=GeschwisterAnzeigen;
			// Sets the property, so any logic later added to the setter also runs at construction.
			HalbgeschwisterAnzeigen=HalbgeschwisterAnzegen;
			
		}

		///<summary>gibt an, ob die Gschwister der "Hauptperson" im Stammbaum angezeigt werden sollen</summary>
		public bool GeschwisterAnzeigen
		{
			get
			{
				return geschwisterAnzeigen;
			}
			set
			{
				geschwisterAnzeigen=value;
			}
		}
		///<summary>gibt an, ob die Halbgeschwister der "Hauptperson" im Stammbaum angezeigt werden sollen</summary>
		public bool HalbgeschwisterAnzeigen
		{
			get
			{
				return halbgeschwisterAnzeigen;
			}
			set
			{
				halbgeschwisterAnzeigen=value;
			}
		}
	}
}
