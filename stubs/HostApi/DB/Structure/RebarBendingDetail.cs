// Stand-in for the host's RebarBendingDetail: a bending detail is a tag of a bar whose type is a
// bending detail type; the host computes its geometry through the augmentation servers.
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Structure
{
    public static class RebarBendingDetail
    {
        public static bool IsBendingDetail(Element element) =>
            element is IndependentTag tag && tag.Document?.GetElement(tag.GetTypeId()) is RebarBendingDetailType;

        public static XYZ GetPosition(Element bendingDetail) => ((IndependentTag)bendingDetail).TagHeadPosition;

        public static Element Create(Document doc, ElementId viewId, ElementId reinforcementElementId, int subelementKey,
            RebarBendingDetailType bendingDetailType, XYZ position, double rotation)
        {
            var tag = new IndependentTag { TagHeadPosition = position, RotationAngle = rotation, OwnerViewId = viewId };
            tag.m_tagged.Add(new KeyValuePair<ElementId, int>(reinforcementElementId, subelementKey));
            doc.AddElement(tag, Category.For(BuiltInCategory.OST_RebarBendingDetails));
            tag.ChangeTypeId(bendingDetailType.Id);
            return tag;
        }
    }
}
