using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using Jalranix.ZALRERIO.Config;

namespace Autodesk.Precast.UI.Config
{
    /// <summary>
    /// An entry of a category column: a category of the model, or a class of system types (shown by
    /// its class name), with the family and annotation chosen for it. Entries are equal when their ids are.
    /// </summary>
    public class ItCategoryComboBoxData
    {
        // The node names of a built-in part entry in the configuration.
        public const string entryDescriptionNode = "DescriptionObject";
        public const string entryDimensionNode = "DimensionObject";
        public const string categoryNode = "Category";
        public const string familyNode = "Family";
        public const string familyTypeNode = "FamilyType";
        public const string annotationFamily = "AnnotationFamily";
        public const string annotationFamilyType = "AnnotationFamilyType";
        public const string dimensionDescription = "Description";

        public ItCategoryComboBoxData(BuiltInCategory builtInCategory, Document doc)
            : this(builtInCategory == BuiltInCategory.INVALID ? null : Category.GetCategory(doc, builtInCategory), doc)
        {
        }

        public ItCategoryComboBoxData(Category category, Document doc)
        {
            this.category = category;
            id = category?.Id ?? ElementId.InvalidElementId;
        }

        public ItCategoryComboBoxData(Autodesk.Revit.DB.ElementType elementType)
        {
            this.elementType = elementType;
            category = elementType.Category;
            id = elementType.Id;
        }

        public ElementId id { get; set; }
        public Category category { get; set; }
        public Autodesk.Revit.DB.ElementType elementType { get; set; }
        public string familyName { get; set; } = string.Empty;
        public string familySymbolName { get; set; } = string.Empty;
        public string annotationFamilyName { get; set; } = string.Empty;
        public string annotationFamilyTypeName { get; set; } = string.Empty;

        /// <summary>The families of the category, read once when asked for; null until then.</summary>
        public List<Family> families { get; set; }

        public string DisplayName => elementType != null ? elementType.GetType().Name : category?.Name ?? string.Empty;

        /// <summary>
        /// The entry a config node names (a category by name, else a class of system types by its
        /// class name), with its id; null and null when it names none of them.
        /// </summary>
        public static ItCategoryComboBoxData createCategoryDataForNode(List<Category> categories, IEnumerable<Autodesk.Revit.DB.ElementType> types,
            ItCfgNode node, Document doc, out Autodesk.Revit.DB.ElementType elementType, out ElementId id)
        {
            string name = node[categoryNode]?.value;
            elementType = null;
            id = null;
            var category = categories.FirstOrDefault(c => c.Name == name);
            ItCategoryComboBoxData data = null;
            if (category != null)
                data = new ItCategoryComboBoxData(category, doc);
            else if ((elementType = types.FirstOrDefault(t => t.GetType().Name == name)) != null)
                data = new ItCategoryComboBoxData(elementType);
            if (data == null)
                return null;
            id = data.id;
            data.familyName = node[familyNode]?.value ?? string.Empty;
            data.familySymbolName = node[familyTypeNode]?.value ?? string.Empty;
            data.annotationFamilyName = node[annotationFamily]?.value ?? string.Empty;
            data.annotationFamilyTypeName = node[annotationFamilyType]?.value ?? string.Empty;
            return data;
        }

        public override bool Equals(object obj) => obj is ItCategoryComboBoxData other && Equals(other.id, id);

        public override int GetHashCode() => id?.GetHashCode() ?? 0;

        public override string ToString() => DisplayName;
    }

    /// <summary>The annotation categories: tags of the precast products' parts, offered for annotations only.</summary>
    public static class ItAnnotationCategoriesList
    {
        public static readonly List<BuiltInCategory> annotationCategoriesList = System.Enum.GetValues(typeof(BuiltInCategory))
            .Cast<BuiltInCategory>().Where(c => c.ToString().EndsWith("Tags") || c == BuiltInCategory.OST_GenericAnnotation).Distinct().ToList();
    }
}
