/*
 * An exporter that stores nothing: saving returns id 0, deleting does nothing, and the source
 * always reports itself as available.
 */
using System;
using Genea.ImExport;

namespace Genea.ImExport.Drucker
{
    public class StammbaumDruckerExporter : ObjektExporter
    {
        public StammbaumDruckerExporter () { }

        #region ObjektExporter-Mitglieder

        public override Int64 ObjektSpeichern ( ISpeicherbar O )
        {
            return 0;
        }

        public override void ObjektLoeschen ( ISpeicherbar O ) { }

        public override Boolean QuelleIstVerfuegbar
        {
            get { return true; }
        }

        #endregion
    }
}
