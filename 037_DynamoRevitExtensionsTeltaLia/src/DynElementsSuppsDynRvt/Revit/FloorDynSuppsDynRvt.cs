/*
 * Floor wrapper whose constructor installs a FloorActualLocationHelper, so the base wrapper's
 * actual-location queries use floor logic.
 */
using DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers;

using Revit.Elements;

namespace DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt.Revit
{
    public class FloorDynSuppsDynRvt : ElementDynSuppsDynRvt<Floor>
    {
        public FloorDynSuppsDynRvt(Floor floor) : base(floor)
        {
            LocationHelper = new FloorActualLocationHelper(Item);
        }
    }
}
