/*
 * Converts a Hashtable of settings into two parallel arrays that XmlSerializer can write, and back
 * into a Hashtable. Entry i of keys belongs to entry i of values, because both arrays are filled
 * from the same unchanged table in its enumeration order.
 */
using System.Collections;
using System.Xml.Serialization;

namespace Genea
{
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class SerialisierbarerContainer
    {
        #region Felder

        [XmlElement(IsNullable = false)]
        public string[] keys;
        [XmlElement(IsNullable = false)]
        public object[] values;

        #endregion

        #region Konstruktoren

        public SerialisierbarerContainer(Hashtable einstellungen)
        {
            keys = new string[einstellungen.Count];
            values = new object[einstellungen.Count];

            int i = 0;
            foreach (object wert in einstellungen.Values)
                values[i++] = wert;

            i = 0;
            foreach (string schluessel in einstellungen.Keys)
                keys[i++] = schluessel;
        }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object before it
        /// fills keys and values.
        /// </summary>
        public SerialisierbarerContainer()
        {
        }

        #endregion

        #region Methoden

        public Hashtable LiefereEinstellungen()
        {
            Hashtable einstellungen = new Hashtable();

            int i = 0;
            // Hashtable.Add throws on a duplicate or null key, so arrays holding such keys fail
            // here.
            foreach (object wert in values)
                einstellungen.Add(keys[i++], wert);

            return einstellungen;
        }

        #endregion
    }
}
