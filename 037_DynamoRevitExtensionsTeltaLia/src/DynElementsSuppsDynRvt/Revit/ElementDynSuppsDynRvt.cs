/*
 * Wrapper for a Dynamo Revit element that adds a category lookup, an in-place family check and
 * actual-location queries. Actual location is handed to an optional helper. This class leaves the
 * helper null, and the wall, floor, column and beam subclasses assign one through the protected
 * setter.
 */
using Autodesk.DesignScript.Geometry;
using BuiltInCategory = Autodesk.Revit.DB.BuiltInCategory;

using Revit.Elements;

using DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers;

namespace DynamoRevitExtensionsTeltaLia.DynElementsSuppsDynRvt.Revit
{
    public class ElementDynSuppsDynRvt<T> : BaseDynSuppsDynRvt<T> where T : Element
    {
        private DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers.ActualLocationHelper _locationHelper;

        public ElementDynSuppsDynRvt(T item) : base(item)
        {
            _locationHelper = null;
        }

        public DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers.ActualLocationHelper LocationHelper
        {
            get { return _locationHelper; }

            protected set { _locationHelper = value; }
        }

        /// <summary>
        /// Fetches the element again by UniqueId from the current document and casts its category's
        /// built-in value to the enum.
        /// </summary>
        public BuiltInCategory GetEnumCategory()
        {
            return (BuiltInCategory)(Document.GetElement(Item.UniqueId).Category.BuiltInCategory);
        }

        /// <summary>
        /// False for anything that is not a FamilyInstance. Otherwise it reads IsInPlace from the
        /// underlying Revit Family.
        /// </summary>
        public bool IsInPlaceModel()
        {
            if (Item is FamilyInstance && (((Item as FamilyInstance).GetFamily).InternalElement as Autodesk.Revit.DB.Family).IsInPlace)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Without a helper the element reports no actual location, and GetActualLocation returns
        /// null instead of throwing.
        /// </summary>
        public bool HasActualLocation()
        {
            return _locationHelper != null && _locationHelper.HasActualLocation();
        }

        public Autodesk.DesignScript.Geometry.Geometry GetActualLocation()
        {
            if (_locationHelper != null)
            {
                return _locationHelper.GetActualLocation();
            }

            return null;
        }
    }
}
