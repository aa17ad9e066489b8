// Stand-in for the host's Category: named after its built-in category.
using System;

namespace Autodesk.Revit.DB
{
    public class Category
    {
        private Category(BuiltInCategory builtIn, string name)
        {
            BuiltInCategory = builtIn;
            Name = name;
            Id = new ElementId(builtIn);
        }

        public ElementId Id { get; }
        public string Name { get; }
        public BuiltInCategory BuiltInCategory { get; }
        /// <summary>
        /// Always Model in this stub, even for annotation categories such as GenericAnnotation,
        /// where the host reports Annotation.
        /// </summary>
        public CategoryType CategoryType => CategoryType.Model;
        public CategoryNameMap SubCategories { get; } = new CategoryNameMap();

        private readonly System.Collections.Generic.Dictionary<GraphicsStyleType, GraphicsStyle> m_styles = new System.Collections.Generic.Dictionary<GraphicsStyleType, GraphicsStyle>();

        /// <summary>The category's graphics style of a kind (one for each kind).</summary>
        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType type)
        {
            if (!m_styles.TryGetValue(type, out GraphicsStyle style))
                m_styles[type] = style = new GraphicsStyle { GraphicsStyleType = type, GraphicsStyleCategory = this };
            return style;
        }
        public Category Parent { get; internal set; }

        public static Category GetCategory(Document document, BuiltInCategory builtIn) => For(builtIn);

        public static Category GetCategory(Document document, ElementId categoryId) =>
            Enum.IsDefined(typeof(BuiltInCategory), (int)categoryId.Value) ? For((BuiltInCategory)(int)categoryId.Value) : null;

        private static readonly System.Collections.Generic.Dictionary<BuiltInCategory, Category> s_categories = new System.Collections.Generic.Dictionary<BuiltInCategory, Category>();

        /// <summary>One category object per built-in category, so that its subcategories stay.</summary>
        internal static Category For(BuiltInCategory builtIn)
        {
            if (builtIn == BuiltInCategory.INVALID) return null;
            if (!s_categories.TryGetValue(builtIn, out Category c))
                s_categories[builtIn] = c = new Category(builtIn, builtIn.ToString().Replace("OST_", ""));
            return c;
        }

        internal static Category ByName(string name)
        {
            foreach (BuiltInCategory b in Enum.GetValues(typeof(BuiltInCategory)))
                if (b.ToString() == "OST_" + name || b.ToString() == name)
                    return For(b);
            return null;
        }

        public override bool Equals(object obj) => obj is Category c && c.Id == Id;
        public override int GetHashCode() => Id.GetHashCode();
    }
}
