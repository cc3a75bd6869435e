using System.Windows.Forms;
using Genea;
using Genea.ImExport;
using Genea.Stammbaumerstellung;
using Genea.Stammbaumerstellung.Trees;
using Genea.Stammbaumerstellung.TreeNodes;
using Genea.Stammbaumerstellung.Suchwerkzeug;

namespace Genea.Eingabe
{
    /// <summary>
    /// Handler signature for selection events raised by the person control.
    /// </summary>
    public delegate void PersonControlAuswahlEvent(object sender, PersonControlAuswahlEventArgs e);
}
