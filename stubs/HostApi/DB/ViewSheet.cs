// Stand-in for the host's ViewSheet: a sheet whose placed views are those of the viewports on it.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ViewSheet : View
    {
        protected ViewSheet() { }

        public ISet<ElementId> GetAllPlacedViews() =>
            new HashSet<ElementId>(new FilteredElementCollector(Document).OfClass(typeof(Viewport)).Cast<Viewport>()
                .Where(vp => vp.SheetId == Id).Select(vp => vp.ViewId));
    }
}
