// Stand-in for the host's Element: one model element kept by its document, with its name,
// category, parameters, location and stored entities.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public partial class Element : IDisposable
    {
        internal Dictionary<string, Parameter> m_parameters = new Dictionary<string, Parameter>();
        internal Dictionary<Guid, Entity> m_entities = new Dictionary<Guid, Entity>();
        private string m_name = "";
        private ElementId m_typeId = ElementId.InvalidElementId;
        private bool m_deleted;

        /// <summary>
        /// The host's unique id joins a GUID with the element's id; here it is a bare new GUID and
        /// does not carry the id.
        /// </summary>
        protected Element() { UniqueId = Guid.NewGuid().ToString(); }

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public string UniqueId { get; internal set; }
        public Document Document { get; internal set; }
        public Category Category { get; internal set; }
        public Location Location { get; internal set; }
        /// <summary>
        /// In this stub, setting Pinned needs no open transaction and does not mark the element
        /// modified, while the host throws a ModificationOutsideTransactionException outside a
        /// transaction.
        /// </summary>
        public bool Pinned { get; set; }
        public bool IsValidObject => !m_deleted && Document != null;
        public ElementId LevelId { get; internal set; } = ElementId.InvalidElementId;
        public ElementId OwnerViewId { get; internal set; } = ElementId.InvalidElementId;

        public virtual string Name
        {
            get => m_name;
            set { Document?.CheckModifiable(); m_name = value ?? ""; Document?.MarkModified(Id); }
        }

        public ParameterSet Parameters => new ParameterSet(m_parameters.Values);

        public IList<Parameter> GetOrderedParameters() => m_parameters.Values.ToList();

        public Parameter LookupParameter(string name) => m_parameters.TryGetValue(name, out var p) ? p : null;

        public IList<Parameter> GetParameters(string name) => m_parameters.Values.Where(p => p.Definition.Name == name).ToList();

        public Parameter get_Parameter(BuiltInParameter parameterId) => m_parameters.Values.FirstOrDefault(p => p.BuiltIn == parameterId);

        public Parameter get_Parameter(Guid guid) => m_parameters.Values.FirstOrDefault(p => p.GUID == guid);

        /// <summary>The parameter of a parameter type id: named after the id.</summary>
        public Parameter GetParameter(ForgeTypeId parameterTypeId) => LookupParameter(parameterTypeId.TypeId);

        /// <summary>
        /// This stub always gives a new default FormatOptions, whatever the id, while the host
        /// gives the format the document's units set for that parameter.
        /// </summary>
        public FormatOptions GetParameterFormatOptions(ForgeTypeId parameterTypeId) => new FormatOptions();

        /// <summary>The geometry a reference points at: the face a face reference names, else none.</summary>
        public GeometryObject GetGeometryObjectFromReference(Reference reference) => reference is FaceReference fr && fr.ElementId == Id ? fr.Face : null;

        public Parameter get_Parameter(Definition definition) => definition == null ? null : LookupParameter(definition.Name);

        /// <summary>Adds (or returns) the parameter of the given name; the stand-in's way to give an element its parameters.</summary>
        /// <summary>Adds (or returns) the parameter of the given name: how a model gets its parameters.</summary>
        public Parameter AddParameter(string name, StorageType storageType)
        {
            if (!m_parameters.TryGetValue(name, out var p))
                m_parameters[name] = p = new Parameter(this, name, storageType);
            return p;
        }

        internal Parameter AddParameter(BuiltInParameter builtIn, StorageType storageType)
        {
            Parameter p = AddParameter(builtIn.ToString(), storageType);
            p.BuiltIn = builtIn;
            return p;
        }

        public static ChangeType GetChangeTypeElementDeletion() => ChangeType.GetChangeTypeElementDeletion();
        public static ChangeType GetChangeTypeElementAddition() => ChangeType.GetChangeTypeElementAddition();
        public static ChangeType GetChangeTypeAny() => ChangeType.GetChangeTypeAny();
        public static ChangeType GetChangeTypeGeometry() => ChangeType.GetChangeTypeGeometry();
        public static ChangeType GetChangeTypeParameter(ElementId parameterId) => ChangeType.GetChangeTypeParameter(parameterId);

        public ElementId GetTypeId() => m_typeId;

        public Element ChangeTypeId(ElementId typeId)
        {
            Document?.CheckModifiable();
            m_typeId = typeId;
            Document?.MarkModified(Id);
            return this;
        }

        public Entity GetEntity(Schema schema) => m_entities.TryGetValue(schema.GUID, out var e) ? new Entity(e) : new Entity();

        public void SetEntity(Entity entity)
        {
            Document?.CheckModifiable();
            m_entities[entity.Schema.GUID] = new Entity(entity);
            Document?.MarkModified(Id);
        }

        public bool DeleteEntity(Schema schema)
        {
            Document?.CheckModifiable();
            Document?.MarkModified(Id);
            return m_entities.Remove(schema.GUID);
        }

        /// <summary>
        /// Only the location is used here: a point gives a zero-size box, a curve the box of its
        /// two end points, and anything else null, and the view is ignored. The host bounds the
        /// element's geometry instead.
        /// </summary>
        public virtual BoundingBoxXYZ get_BoundingBox(View view)
        {
            if (Location is LocationPoint lp)
                return new BoundingBoxXYZ { Min = lp.Point, Max = lp.Point };
            if (Location is LocationCurve lc)
            {
                XYZ a = lc.Curve.GetEndPoint(0), b = lc.Curve.GetEndPoint(1);
                return new BoundingBoxXYZ
                {
                    Min = new XYZ(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z)),
                    Max = new XYZ(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z)),
                };
            }
            return null;
        }

        internal void MarkDeleted() { m_deleted = true; }

        internal void LoadName(string name) { m_name = name; }

        /// <summary>What the model file keeps of the element besides its parameters, location, type and entities (a connection's elements, a template).</summary>
        internal virtual string FileData { get => ""; set { } }

        public void Dispose() { }
    }
}
