// Stand-in for what the host's user brings into a model through the host's dialogs: loaded families
// with their types, and wall and floor types of one layer.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.HostStandIn
{
    public static class ModelContent
    {
        /// <summary>Loads a family of the category with the named types (inside a transaction).</summary>
        public static IList<FamilySymbol> LoadFamily(Document document, BuiltInCategory category, string familyName, params string[] typeNames)
        {
            Family family = Family.Load(document, familyName, Category.For(category));
            return typeNames.Select(name => FamilySymbol.Add(document, family, name)).ToList();
        }

        /// <summary>A wall type of one structural layer of the width and material (inside a transaction).</summary>
        public static WallType NewWallType(Document document, string name, double width, ElementId materialId) =>
            NewType<WallType>(document, name, width, materialId, BuiltInCategory.OST_Walls);

        /// <summary>A floor type of one structural layer of the thickness and material (inside a transaction).</summary>
        public static FloorType NewFloorType(Document document, string name, double thickness, ElementId materialId) =>
            NewType<FloorType>(document, name, thickness, materialId, BuiltInCategory.OST_Floors);

        private static T NewType<T>(Document document, string name, double width, ElementId materialId, BuiltInCategory category) where T : HostObjAttributes
        {
            var type = (T)System.Activator.CreateInstance(typeof(T), true);
            type.Name = name;
            type.SetCompoundStructure(CompoundStructure.CreateSingleLayerCompoundStructure(MaterialFunctionAssignment.Structure, width, materialId));
            return document.AddElement(type, Category.For(category));
        }
    }
}
