/*
 * Declares the relation kinds used when building a family tree and the handler signatures for
 * found-person and found-family events.
 */
using Genea;
using Genea.ImExport;

namespace Genea.Stammbaumerstellung
{
    public enum PersonenBeziehungen { KeineAngabe, Vater, Mutter, Kind, Geschwister, Halbgeschwister }

    public delegate void PersonGefundenEventHandler(object sender, PersonGefundenEventArgs e);
    public delegate void FamilieGefundenEventHandler(object sender, FamilieGefundenEventArgs e);
}
