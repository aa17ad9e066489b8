// Stand-in for the host's FamilyInstance: a placed family; the model file nests one in another with the
// ElementId parameter "SuperComponent".
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FamilyInstance : Element
    {
        protected FamilyInstance() { }

        public Element SuperComponent => Document?.GetElement(LookupParameter("SuperComponent")?.AsElementId());

        public ICollection<ElementId> GetSubComponentIds() =>
            new FilteredElementCollector(Document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(f => f.SuperComponent?.Id == Id).Select(f => f.Id).ToList();
    }
}
