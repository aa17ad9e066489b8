// Stand-in for the host's DirectShapeType.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class DirectShapeType : ElementType
    {
        internal readonly Dictionary<DirectShapeTargetViewType, List<GeometryObject>> m_shapes = new Dictionary<DirectShapeTargetViewType, List<GeometryObject>>();

        internal DirectShapeType() { }

        public static DirectShapeType Create(Document document, string name, ElementId categoryId, DirectShapeTypeOptions options)
        {
            if (options != null && !options.AllowDuplicateNames && document.m_elements.Values.OfType<DirectShapeType>().Any(t => t.Name == name))
                name = name + " " + (document.m_elements.Values.OfType<DirectShapeType>().Count() + 1);
            var type = document.AddElement(new DirectShapeType(), Category.GetCategory(document, categoryId));
            type.LoadName(name);
            return type;
        }

        public void AppendShape(IList<GeometryObject> shape, DirectShapeTargetViewType viewType)
        {
            Document.CheckModifiable();
            if (!m_shapes.TryGetValue(viewType, out var list)) m_shapes[viewType] = list = new List<GeometryObject>();
            list.AddRange(shape);
            Document.MarkModified(Id);
        }

        public void SetShape(IList<GeometryObject> shape) => SetShape(shape, DirectShapeTargetViewType.Default);

        /// <summary>
        /// Any geometry is accepted here; the host checks the shape and rejects geometry that is
        /// not valid for a direct shape.
        /// </summary>
        public void SetShape(IList<GeometryObject> shape, DirectShapeTargetViewType viewType)
        {
            Document.CheckModifiable();
            m_shapes[viewType] = shape.ToList();
            Document.MarkModified(Id);
        }

        public void SetShape(ShapeBuilder builder) =>
            SetShape(builder.GetShape(), (builder as ViewShapeBuilder)?.ViewType ?? DirectShapeTargetViewType.Default);

        internal IList<GeometryObject> GetShape(DirectShapeTargetViewType viewType) =>
            m_shapes.TryGetValue(viewType, out var list) ? list.ToList() : new List<GeometryObject>();
    }
}
