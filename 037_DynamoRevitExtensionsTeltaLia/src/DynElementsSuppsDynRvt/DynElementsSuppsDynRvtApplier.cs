/*
 * Extension methods that wrap Dynamo surfaces and Revit elements in the matching SuppsDynRvt
 * classes, so a caller can write element.SuppsDynRvt() and then ask the wrapper for a category, a
 * curve loop or an actual location. The column and beam wrappers both start from a
 * StructuralFraming and differ only in the built-in category the element must have.
 */
using System;

using BuiltInCategory = Autodesk.Revit.DB.BuiltInCategory;

using Revit.Elements;

using DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt.Geometry;
using DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt.Revit;

namespace DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt
{
    public static class DynElementsSuppsDynRvtApplier
    {
        public static SurfaceDynSuppsDynRvt SuppsDynRvt(this Autodesk.DesignScript.Geometry.Surface surface)
        {
            return new SurfaceDynSuppsDynRvt(surface);
        }

        public static ElementDynSuppsDynRvt<Element> SuppsDynRvt(this Element ele)
        {
            return new ElementDynSuppsDynRvt<Element>(ele);
        }

        /// <summary>
        /// Wraps the element generically first only to read its category. A framing element in
        /// OST_StructuralFraming throws here and has to go through SuppsDynRvtBeam instead; the
        /// reverse holds for columns.
        /// </summary>
        public static ColumnDynSuppsDynRvt SuppsDynRvtColumn(this StructuralFraming ele)
        {
            if ((BuiltInCategory)ele.SuppsDynRvt().GetEnumCategory() != BuiltInCategory.OST_StructuralColumns)
            {
                throw new ArgumentException("Element is not a Structural Column.");
            }
            return new ColumnDynSuppsDynRvt(ele);
        }

        public static StructuralFramingDynSuppsDynRvt SuppsDynRvtBeam(this StructuralFraming ele)
        {
            if ((BuiltInCategory)ele.SuppsDynRvt().GetEnumCategory() != BuiltInCategory.OST_StructuralFraming)
            {
                throw new ArgumentException("Element is not a Structural Framing.");
            }
            return new StructuralFramingDynSuppsDynRvt(ele);
        }


        public static FloorDynSuppsDynRvt SuppsDynRvt(this Floor ele)
        {
            return new FloorDynSuppsDynRvt(ele);
        }

        public static WallDynSuppsDynRvt SuppsDynRvt(this Wall ele)
        {
            return new WallDynSuppsDynRvt(ele);
        }
    }
}
