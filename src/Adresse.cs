using System;
namespace Genea
{
	/// <summary>
	/// Adresse stellt Ortsangaben in einem für das Programm nützlichen Format bereit. Einem Ort ist
	/// eine (beliebige) Anschriftszeile zugeordnet.
	/// </summary>
	public class Adresse
	{
		private Ort ort;
		/// <summary>
		/// Shared instance; Equals treats any address compared against this instance as equal.
		/// </summary>
		private static Adresse unbekannteAdresse;
		private string anschrift = "";

		static Adresse()
		{ 
			// Needs Ort.UnbekannterOrt to exist before this static constructor runs.
			unbekannteAdresse= new Adresse(Ort.UnbekannterOrt, "");
		}

		/// <summary>
		/// Standardkonstruktor.
		/// </summary>
		public Adresse():this(Ort.UnbekannterOrt){}


		/// <summary>
		/// Erstellt eine neue Adresse mit Defaultanschrift. 
		/// </summary>
		public Adresse(Ort Ort):this(Ort, "")
		{}

		/// <summary>
		/// Erstellt eine neue Adresse.
		/// </summary>
		public Adresse(Ort Ort, string Anschrift)
		{
			this.Ort = Ort;
			this.Anschrift = Anschrift;
		}

		public Ort Ort{
			get{
				return this.ort;
			}
			set{
				ort = value;
			}
		}

		public string Anschrift{
			get{
				return this.anschrift;
			}
			set{
				anschrift = value;
			}
		}

		/// <summary>
		/// Die App-interne UnbekannteAdresse
		/// </summary>
		public static Adresse UnbekannteAdresse {
			get{
				return unbekannteAdresse;
			}
		}

		#region Überschreibungen und Vergleichsoperatoren
		/// <summary>
		/// Adressen sind gleich, wenn entweder sie sind unbekanntAdresse oder sie sind gleich, 
		/// wenn denn Anschrift gleich und der Ort gleich ist; bzw. wenn Anschriften komplett unbekannt sind,
		/// so wird nur der Ort betrachtet.
		/// </summary>
		public override bool Equals(Object obj)
		{

			Adresse adressRef = obj as Adresse;
			if(adressRef == null)return false;
			// Only the argument is checked against the unknown address, so a.Equals(b) and
			// b.Equals(a) can give different results.
			if(adressRef == unbekannteAdresse)return true;
			else{
				// An empty street line acts as a wildcard, so only the places are compared in that
				// case.
				if (this.Anschrift == adressRef.Anschrift || this.Anschrift == "" || adressRef.Anschrift == "")
					if(this.Ort.Equals(adressRef.Ort))return true;
				return false;
			}
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		public override string ToString()
		{
			if (this.Anschrift != "")
				return Anschrift + ", " + this.Ort.ToString();
			else
				return this.Ort.ToString();
		}

		#endregion
	}
}
