/*
 * Creates one IfcRelConnectsWithRealizingElements relation with a new global id and the shared
 * owner history, and adds it to the instance model.
 */
using System.Collections.Generic;
using IFC2X3;

namespace IFCPlugin
{
    /// <summary>
    /// Records that two elements are joined by fasteners (bolts, welds, connectors).
    /// </summary>
    internal class RelConnectsWithRealizingElementsIFC
    {
        public static void SetRelConnectsWithRealizingElements(string name, string description, IfcElement relatingElement, IfcElement relatedElement, List<IfcElement> realizingElements)
        {
            var rel = new IfcRelConnectsWithRealizingElements
            {
                GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(),
                OwnerHistory = ContextIFC.Instance.IfcOwnerHistory,
                Name = name,
                Description = description,
                RelatingElement = relatingElement,
                RelatedElement = relatedElement,
                RealizingElements = new List<IfcElement>(realizingElements)
            };
            EbInstanceModel.EarlyBindingInstanceModel.Add(rel);
        }
    }
}
