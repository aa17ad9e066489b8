/*
 * Wall wrapper whose constructor installs a WallActualLocationHelper, so the base wrapper's
 * actual-location queries run the wall classification and geometry.
 */
using DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers;

using Revit.Elements;

namespace DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt.Revit
{
    public class WallDynSuppsDynRvt : ElementDynSuppsDynRvt<Wall>
    {
        public WallDynSuppsDynRvt(Wall wall) : base(wall)
        {
            LocationHelper = new WallActualLocationHelper(Item);
        }
    }
}
