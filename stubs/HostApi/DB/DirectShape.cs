// Stand-in for the host's DirectShape.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class DirectShape : Element
    {
        private List<GeometryObject> m_shape = new List<GeometryObject>();
        private DirectShapeOptions m_options = new DirectShapeOptions();

        internal DirectShape() { }

        public string ApplicationId { get; set; }
        public string ApplicationDataId { get; set; }

        public static DirectShape CreateElement(Document document, ElementId categoryId) =>
            document.AddElement(new DirectShape(), Category.GetCategory(document, categoryId));

        /// <summary>An instance of a library definition: the definition type's shape, transformed.</summary>
        public static DirectShape CreateElementInstance(Document document, ElementId typeId, ElementId categoryId, string definitionId, Transform transform)
        {
            var shape = CreateElement(document, categoryId);
            shape.ChangeTypeId(typeId);
            shape.m_shape = CreateGeometryInstance(document, definitionId, transform).ToList();
            return shape;
        }

        public static IList<GeometryObject> CreateGeometryInstance(Document document, string definitionId, Transform transform)
        {
            ElementId typeId = DirectShapeLibrary.GetDirectShapeLibrary(document).FindDefinitionType(definitionId);
            if (!(document.GetElement(typeId) is DirectShapeType type))
                throw new Exceptions.ArgumentException("No definition " + definitionId + " in the library.", "definitionId");
            return type.GetShape(DirectShapeTargetViewType.ThreeDimensional).Select(g => Transformed(g, transform)).ToList();
        }

        /// <summary>
        /// Only curves and points are moved here; solids, meshes and all other geometry are passed
        /// on unchanged, while the host transforms the whole shape.
        /// </summary>
        private static GeometryObject Transformed(GeometryObject g, Transform t) =>
            g is Curve c ? c.CreateTransformed(t) : g is Point p ? Point.Create(t.OfPoint(p.Coord)) : g;

        /// <summary>
        /// No check of the shape is made here; the host rejects geometry that is not valid for a
        /// direct shape.
        /// </summary>
        public void SetShape(IList<GeometryObject> shape)
        {
            Document.CheckModifiable();
            m_shape = shape.ToList();
            Document.MarkModified(Id);
        }

        public IList<GeometryObject> GetShape() => m_shape.ToList();
        public DirectShapeOptions GetOptions() => m_options.Copy();
        public void SetOptions(DirectShapeOptions options) { Document.CheckModifiable(); m_options = options.Copy(); }
    }
}
