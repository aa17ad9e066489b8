/*
 * Column wrapper over a StructuralFraming element; its constructor installs a
 * ColumnActualLocationHelper, which the base wrapper's actual-location methods then call.
 */
using DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers;

using Revit.Elements;

namespace DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt.Revit
{
    public class ColumnDynSuppsDynRvt : ElementDynSuppsDynRvt<StructuralFraming>
    {
        public ColumnDynSuppsDynRvt(StructuralFraming structuralFraming) : base(structuralFraming)
        {
            LocationHelper = new ColumnActualLocationHelper(Item);
        }
    }
}
