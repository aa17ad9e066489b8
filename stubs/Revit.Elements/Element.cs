// Stand-in for the visual-programming host's model-element library: the node-side wrapper of a CAD
// host element, and the wrapping of host elements by their kind.
using System;
using System.Linq;
using Autodesk.DesignScript.Interfaces;
using RevitServices.Persistence;
using DB = Autodesk.Revit.DB;

namespace Revit.Elements
{
    /// <summary>
    /// Wraps host elements for the node library. ToDSType picks a wrapper class by the element's
    /// runtime type: family instances in the structural framing or column category go to
    /// StructuralFraming, null gives null, and anything unmatched goes to UnknownElement. Wrappers
    /// carry the host element's id and unique id and read the document from DocumentManager. They
    /// expose parameters whose element-id values are wrapped again through ToDSType.
    /// </summary>
    public abstract class Element : IGraphicItem, IFormattable
    {
        public abstract DB.Element InternalElement { get; }

        public DB.ElementId InternalElementId { get; protected set; }
        public string InternalUniqueId { get; protected set; }

        public long Id => InternalElementId.Value;
        public string UniqueId => InternalUniqueId;
        public string Name => InternalElement.Name;

        public Parameter[] Parameters => InternalElement.Parameters.Cast<DB.Parameter>().Select(p => new Parameter(p)).ToArray();

        protected static DB.Document Document => DocumentManager.Instance.CurrentDBDocument;

        /// <summary>Runs the wrapper's set-up.</summary>
        protected void SafeInit(Action init) => init();

        /// <summary>The element's location: a point, or a curve.</summary>
        public Autodesk.DesignScript.Geometry.Geometry GetLocation()
        {
            if (InternalElement.Location is DB.LocationPoint lp) return Revit.GeometryConversion.UnitConverter.ToPoint(lp.Point);
            if (InternalElement.Location is DB.LocationCurve lc) return Revit.GeometryConversion.RevitToProtoCurve.ToProtoType(lc.Curve);
            return null;
        }

        /// <summary>The element's body; the stand-in knows the body of walls.</summary>
        public virtual object[] Geometry() => new object[0];

        public virtual string ToString(string format, IFormatProvider formatProvider) => ToString();

        public override string ToString() => GetType().Name + "(Id = " + Id + ")";
    }

    /// <summary>Any host element without a wrapper of its own.</summary>
    public class UnknownElement : Element<DB.Element>
    {
        internal UnknownElement(DB.Element element) : base(element) { }
    }

    public static class ElementWrapper
    {
        /// <summary>Wraps a host element in the wrapper of its kind.</summary>
        public static Element ToDSType(this DB.Element element, bool isRevitOwned)
        {
            switch (element)
            {
                case null: return null;
                case DB.Wall wall: return new Wall(wall);
                case DB.Floor floor: return new Floor(floor);
                case DB.Level level: return new Level(level);
                case DB.WallType wallType: return new WallType(wallType);
                case DB.FloorType floorType: return new FloorType(floorType);
                case DB.FamilySymbol symbol: return new FamilyType(symbol);
                case DB.Family family: return new Family(family);
                case DB.FamilyInstance instance:
                    DB.BuiltInCategory category = instance.Category?.BuiltInCategory ?? DB.BuiltInCategory.INVALID;
                    return category == DB.BuiltInCategory.OST_StructuralFraming || category == DB.BuiltInCategory.OST_StructuralColumns
                        ? new StructuralFraming(instance) : new FamilyInstance(instance);
                default: return new UnknownElement(element);
            }
        }
    }

    public static class ElementSelector
    {
        public static Element ByElementId(long elementId, bool isRevitOwned = true) =>
            DocumentManager.Instance.CurrentDBDocument.GetElement(new DB.ElementId(elementId)).ToDSType(isRevitOwned);
    }

    /// <summary>A parameter of a wrapped element; an element id reads as the wrapped element.</summary>
    public class Parameter
    {
        private readonly DB.Parameter m_parameter;

        internal Parameter(DB.Parameter parameter) { m_parameter = parameter; }

        public long Id => m_parameter.Id.Value;
        public string Name => m_parameter.Definition.Name;
        public bool HasValue => m_parameter.HasValue;

        public object Value
        {
            get
            {
                switch (m_parameter.StorageType)
                {
                    case DB.StorageType.Double: return m_parameter.AsDouble();
                    case DB.StorageType.Integer: return m_parameter.AsInteger();
                    case DB.StorageType.String: return m_parameter.AsString();
                    case DB.StorageType.ElementId: return m_parameter.Element.Document.GetElement(m_parameter.AsElementId()).ToDSType(true);
                    default: return null;
                }
            }
        }
    }
}
