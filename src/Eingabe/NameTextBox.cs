using System;

namespace Genea.Eingabe
{
	/// <summary>
	/// Klasse NameTextbox:
	/// enthält das Genea-spezifische Textfeld für Namen.
	/// Die Textbox repräsentiert das Textfeld für einen
	/// Nachnamen, einen Vornamen oder Namenszusatz.
	/// </summary>
	public class NameTextBox : Genea.Eingabe.GetrimmteAlphaTextBox
	{
		public NameTextBox()
		{
		}

		/// <summary>
		/// LeaveFunkton: Ändern des Textes
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave (e);
			// The first character and every character after a space or a hyphen become upper case;
			// all others become lower case. For example, "anna VON müller-lüdenscheid" becomes
			// "Anna Von Müller-Lüdenscheid".
			bool ersterBuchstabe = true;
			int i = 0;
			// Enumerates the text read at loop start, so reassigning Text inside the loop does not
			// disturb it.
			foreach (char C in this.Text)
			{
				if (ersterBuchstabe)
				{
					char[] ch = this.Text.ToCharArray();
					ch[i] = char.ToUpper(C);
					this.Text = new string(ch);
				}
				else
				{
					char[] ch = this.Text.ToCharArray();
					ch[i] = char.ToLower(C);
					this.Text = new string(ch);
				}
				i++;
				if (C == ' ' || C == '-')
					ersterBuchstabe = true;
				else
					ersterBuchstabe = false;
			}
		}
	}
}
