// Stand-in for the host's cut queries: which solids and void instances cut an element. The stand-in's
// model keeps no cuts, so the lists are empty.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public static class SolidSolidCutUtils
    {
        public static ICollection<ElementId> GetCuttingSolids(Element element) => new List<ElementId>();
    }

    public static class InstanceVoidCutUtils
    {
        public static ICollection<ElementId> GetCuttingVoidInstances(Element element) => new List<ElementId>();
    }
}
