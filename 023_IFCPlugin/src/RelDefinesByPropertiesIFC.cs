using System.Collections.Generic;
using IFC2X3;

namespace IFCPlugin
{
    /// <summary>
    /// Links a property set to the objects it describes.
    /// </summary>
    internal class RelDefinesByPropertiesIFC
    {
        /// <summary>
        /// A null set (e.g. a material the database does not know) gives no relation; a relation
        /// given no name is named "NA".
        /// </summary>
        public static void SetRelDefinesByProperties(string name, string description, List<IfcObject> relatedObjects, IfcPropertySetDefinition propertySet)
        {
            if (propertySet == null)
                return;
            var rel = new IfcRelDefinesByProperties
            {
                GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(),
                OwnerHistory = ContextIFC.Instance.IfcOwnerHistory,
                Name = name ?? "NA",
                Description = description,
                RelatedObjects = new List<IfcObject>(relatedObjects),
                RelatingPropertyDefinition = propertySet
            };
            EbInstanceModel.EarlyBindingInstanceModel.Add(rel);
        }
    }
}
