// Stand-in for the host's RebarBendingDetail.
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public static class RebarBendingDetail
    {
        /// <summary>A bending detail is a tag in the bending-details category.</summary>
        public static bool IsBendingDetail(Element element) =>
            element is IndependentTag && element.Category?.BuiltInCategory == BuiltInCategory.OST_RebarBendingDetails;

        public static XYZ GetPosition(Element bendingDetail) => (bendingDetail as IndependentTag)?.TagHeadPosition ?? XYZ.Zero;

        /// <summary>
        /// A tag of one bar of the element; the host computes its geometry through the augmentation servers. Only bars
        /// get one, and only in a plan, elevation, section, detail or drafting view.
        /// </summary>
        public static Element Create(Document doc, ElementId viewId, ElementId reinforcementElementId, int subelementKey,
            RebarBendingDetailType bendingDetailType, XYZ position, double rotation)
        {
            if (!(doc.GetElement(reinforcementElementId) is Rebar || doc.GetElement(reinforcementElementId) is RebarInSystem))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The element " + reinforcementElementId + " is not a bar.", "reinforcementElementId");
            if (!(doc.GetElement(viewId) is View view) || !new[] { ViewType.FloorPlan, ViewType.CeilingPlan, ViewType.EngineeringPlan, ViewType.AreaPlan,
                ViewType.Elevation, ViewType.Section, ViewType.Detail, ViewType.DraftingView }.Contains(view.ViewType))
                throw new Autodesk.Revit.Exceptions.ArgumentException("A bending detail cannot be shown in the view " + viewId + ".", "viewId");
            var tag = new IndependentTag { TagHeadPosition = position, RotationAngle = rotation, OwnerViewId = viewId };
            tag.m_tagged.Add(new Reference(reinforcementElementId, subelementKey));
            doc.AddElement(tag, Category.For(BuiltInCategory.OST_RebarBendingDetails));
            tag.ChangeTypeId(bendingDetailType.Id);
            return tag;
        }
    }
}
