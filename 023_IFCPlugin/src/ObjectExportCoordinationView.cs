/*
 * Coordination-view export; HeaderIFC writes its description string into the file header for this
 * view.
 */
using Autodesk.AdvanceSteel.CADAccess;
using System.Collections.Generic;

namespace IFCPlugin
{
    class ObjectExportCoordinationView : ObjectExport
    {
        protected override void ExportMainParts(IEnumerable<FilerObject> selectedObjs)
        {
        }

        public override string GetDescription()
        {
            return "ViewDefinition[CoordinationView_V2.0]";
        }
    }
}
