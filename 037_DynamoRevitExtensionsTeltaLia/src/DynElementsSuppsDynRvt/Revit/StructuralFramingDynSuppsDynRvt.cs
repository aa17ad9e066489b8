/*
 * Beam wrapper over a StructuralFraming element; its constructor installs a
 * StructuralFramingActualLocationHelper, which the base wrapper's actual-location methods call.
 */
using DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers;

using Revit.Elements;

namespace DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt.Revit
{
    public class StructuralFramingDynSuppsDynRvt : ElementDynSuppsDynRvt<StructuralFraming>
    {
        public StructuralFramingDynSuppsDynRvt(StructuralFraming structuralFraming) : base(structuralFraming)
        {
            LocationHelper = new StructuralFramingActualLocationHelper(Item);
        }
    }
}
