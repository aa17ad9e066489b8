// Stand-in for the host's RebarBendingDetail.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public static class RebarBendingDetail
    {
        /// <summary>A bending detail is a tag in the bending-details category.</summary>
        public static bool IsBendingDetail(Element element) =>
            element is IndependentTag && element.Category?.BuiltInCategory == BuiltInCategory.OST_RebarBendingDetails;

        public static XYZ GetPosition(Element bendingDetail) => (bendingDetail as IndependentTag)?.TagHeadPosition ?? XYZ.Zero;
    }
}
