/*
 * Creates an IFC aggregation relation that links one whole object to its parts, and adds it to the
 * instance model.
 */
using System.Collections.Generic;
using EbInstanceModel;
using IFC2X3;

namespace IFCPlugin
{
    internal class RelAggregatesIFC
    {
        /// <summary>
        /// Same as the named form, with no name and no description.
        /// </summary>
        public static void AddRelAggregates(IfcObjectDefinition relatingObject, List<IfcObjectDefinition> relatedObjects)
        {
            AddRelAggregates(null, null, relatingObject, relatedObjects);
        }
        public static void AddRelAggregates(string name, string description, IfcObjectDefinition relatingObject, List<IfcObjectDefinition> relatedObjects)
        {
            var ifcRelAggregates = new IfcRelAggregates();
            ifcRelAggregates.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId();
            ifcRelAggregates.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
            ifcRelAggregates.Name = name;
            ifcRelAggregates.Description = description;
            ifcRelAggregates.RelatingObject = relatingObject;
            // The list is copied, so the caller may clear or reuse its own list afterwards, as
            // CreateProjectData does with its storey list.
            ifcRelAggregates.RelatedObjects = new List<IfcObjectDefinition>(relatedObjects);

            EarlyBindingInstanceModel.Add(ifcRelAggregates);
        }
    }
}
