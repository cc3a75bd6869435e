using System;

namespace Genea
{
	/// <summary>
	/// Stellt männliches, weibliches und unbekanntes Geschlecht dar.
	/// Männlich und weiblich können per Vergleichsoperator mit dem Unbekannt
	/// verglichen werden, sind aber unter sich nicht vergleichbar, sondern nur
	/// auf die Referenzgleichheit abgestuft.
	/// 
	/// Eine Möglichkeit wäre es noch gewesen, die Klasse so aufzubauen, dasss das
	/// andere Geschlecht immer der Durchschnitt war, also:
	/// mann && frau = unbekannt && ununterscheidbar(mann, frau);
	/// 
	/// Dann gäbe es aber die Probleme:
	/// mann && nicht frau -> mann = unbekannt(da two-valued-logic)
	/// 
	/// In der jetzigen Implementierung ist mann && frau = unbekannt && mann = frau;
	/// 
	/// Allerdings schien mir die jetzige Implementierung für das Testing
	/// (Wären ja sonst die einzigen vergleichbaren Datentypen im ganzen Programm)
	/// und für die Datenbankenspeicherung besser.
	/// </summary>
	public class Geschlecht
	{
		/// <summary>
		/// The only three instances. The constructor is private, so the same sex is always the same
		/// reference.
		/// </summary>
		private static Geschlecht maennlich;
		private static Geschlecht weiblich;
		private static Geschlecht unbekannt;

		private string name;
		private string dbString;

		private Geschlecht(string Name, string DBString)
		{
			name = Name;
			dbString = DBString;
		}

		static Geschlecht()
		{
			maennlich = new Geschlecht("Männlich", "maennlich");
			weiblich = new Geschlecht("Weiblich", "weiblich");
			unbekannt = new Geschlecht("Unbekannt", "unbekannt");
		}

		public static Geschlecht Maennlich
		{
			get
			{
				return maennlich;
			}
		}

		public static Geschlecht Weiblich
		{
			get
			{
				return weiblich;
			}
		}

		public static Geschlecht Unbekannt
		{
			get
			{
				return unbekannt;
			}
		}

		/// <summary>
		/// Only the exact database strings of male and female map to those values. Any other
		/// string, including an empty one, gives Unbekannt. A null string throws.
		/// </summary>
		public static implicit operator Geschlecht(string Str)
		{
			if (Str.Equals(Maennlich.ToDBString()))
				return Maennlich;
			if (Str.Equals(Weiblich.ToDBString()))
				return Weiblich;
			return Unbekannt;
		}

		public override string ToString()
		{
			return name;
		}

		public string ToDBString()
		{
			return dbString;
		}

		//
		// Vergleich von:
		//	 == != unbekannt != irgendwas (außer null)
		//	 != unbekannt != irgendwas (außer null)
		//	 == Referenzgleichheitsvergleich ansonsten
		//
		
		public override bool Equals(object obj)
		{
			// Comparing with anything that is not a Geschlecht throws rather than returning false.
			Geschlecht o = obj as Geschlecht;
			if(o == null)
				throw new ArgumentException("Der Typ des 1. Arguments muss Genea.Geschlecht sein");
			// Unknown equals every sex, so for example Unbekannt.Equals(Maennlich) is true. The
			// relation is not transitive: male equals unknown and unknown equals female, but male
			// never equals female.
			if(this != unbekannt && o != unbekannt) return (o == this);
			else return true;
		}

		/// <summary>
		/// The hash code is per reference, so the three instances keep stable, distinct hashes.
		/// Hashing them is not consistent with the unknown-matches-all Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}
