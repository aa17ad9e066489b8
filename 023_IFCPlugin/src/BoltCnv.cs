/*
 * Turns a screw bolt pattern into an IFC mechanical fastener with geometry, relations to the
 * elements it joins, and one child fastener per nut, washer or other part listed for its bolt set
 * in the Astor database. The abstract base runs the whole conversion in Convert. The two view
 * subclasses differ only in BuildRepresentation (solid Brep bodies versus one axis line per bolt)
 * and in which property sets AddProperties and AddPropertiesForComponent attach. Every product
 * created is added to EarlyBindingInstanceModel. The bolt itself is also recorded in ContextIFC's
 * object map under its long id.
 */
using System;
using EbInstanceModel;
using EBIMColl = System.Collections.Generic;
using System.Linq;
using ASCT = Autodesk.AdvanceSteel.ConstructionTypes;
using ASGE = Autodesk.AdvanceSteel.Geometry;
using ASMB = Autodesk.AdvanceSteel.Modelling;
using ASME = Autodesk.AdvanceSteel.Modeler;
using ASCR = Autodesk.AdvanceSteel.CADAccess;
using ASCD = Autodesk.AdvanceSteel.CADLink.Database;

using ASAL = ASRepository;
using ASDO = ASDataObjects.AstorBase;
using System.Collections.Generic;

namespace IFCPlugin
{
    using ASDataObjects.AstorBase;

    /// <summary>
    /// AS <see cref="ASMB.ScrewBoltPattern"/> to IFC <see cref="IFC2X3.IfcMechanicalFastener"/> converter.
    /// </summary>
    internal abstract class BoltConverter : ObjectConverter
    {
        public BoltConverter(ASMB.ScrewBoltPattern obj) : base(obj)
        {
        }

        /// <summary>
        /// Identifies the model object type this converter handles.
        /// </summary>
        public override ASCR.FilerObject.eObjectType GetElementType()
        {
            return ASCR.FilerObject.eObjectType.kScrewBoltPattern;
        }

        /// <summary>
        /// Creates a bare fastener carrying the shared owner history and an empty name. Convert
        /// uses it both for the bolt and for each component part, then fills GlobalId, ObjectType
        /// and placement itself.
        /// </summary>
        protected override IFC2X3.IfcProduct CreateIfcProduct()
        {
            var ifcBolt = new IFC2X3.IfcMechanicalFastener();

            ifcBolt.OwnerHistory = ContextIFC.Instance.IfcOwnerHistory;
            ifcBolt.Name = "";
            ifcBolt.Description = null;

            return ifcBolt;
        }

        /// <summary>
        /// The steps run in a fixed order: build and register the bolt, relate its connected
        /// elements, add its properties, then create components. Components come last because they
        /// take the bolt's placement as their reference and are aggregated under the finished bolt
        /// product.
        /// </summary>
        public override IFC2X3.IfcProduct Convert()
        {
            var bolt = ASObject as ASMB.ScrewBoltPattern;
            var ifcObj = CreateIfcProduct();

            // The bolt's GlobalId is derived from the bolt object, while each component takes one
            // derived from null further down.
            ifcObj.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(bolt);
            ifcObj.ObjectType = bolt.Role;

            if (bolt != null)
            {
                // An identity placement means the representation's coordinates are used exactly as
                // the geometry calls return them, with no local offset.
                ifcObj.ObjectPlacement = ASGE.Matrix3d.kIdentity.ToIfcObjectPlacement();
                ifcObj.Representation = BuildRepresentation(bolt);
                // Each representation goes into the layer map under the bolt's layer. Both views
                // build exactly one representation, so this runs once per bolt.
                foreach(var rep in ifcObj.Representation.Representations)
                {
                    ContextIFC.AddRepresentationToLayerMap(bolt.Layer, rep);
                }

                (ifcObj as IFC2X3.IfcElement).Tag = null;

                ((IFC2X3.IfcMechanicalFastener)ifcObj).NominalDiameter = (IFC2X3.IfcPositiveLengthMeasure)bolt.ScrewDiameter;
                ((IFC2X3.IfcMechanicalFastener)ifcObj).NominalLength = (IFC2X3.IfcPositiveLengthMeasure)bolt.ScrewLength;

                ContextIFC.Instance.m_MapObjAStoIFC.Add(bolt.ToLongID(), ifcObj);
            }


            EarlyBindingInstanceModel.Add(ifcObj);

            // Connected elements, read with argument 1, are linked pairwise in list order. With
            // elements A, B and C the loop makes an A–B and a B–C relation, each realized by this
            // fastener. A pair is skipped when either side has no IFC product, and fewer than two
            // elements produce no relation.
            bolt.GetConnectedElements(out IEnumerable<ASCD.ObjectId> connectedElemIds, 1);
            List<ASCD.ObjectId> connectedElemIdsList = connectedElemIds.ToList();
            int numElements = connectedElemIdsList.Count();

            if (numElements > 1)
            {
                for (int currIndex = 1; currIndex < numElements; ++currIndex)
                {
                    IFC2X3.IfcProduct prevConnectedIfcProd = ContextIFC.Instance.GetIFCProduct(connectedElemIdsList.ElementAt(currIndex - 1));
                    IFC2X3.IfcProduct currConnectedIfcProd = ContextIFC.Instance.GetIFCProduct(connectedElemIdsList.ElementAt(currIndex));

                    if (prevConnectedIfcProd != null && currConnectedIfcProd != null)
                        RelConnectsWithRealizingElementsIFC.SetRelConnectsWithRealizingElements(null, null, (IFC2X3.IfcElement)prevConnectedIfcProd, (IFC2X3.IfcElement)currConnectedIfcProd, new EBIMColl.List<IFC2X3.IfcElement> { ifcObj as IFC2X3.IfcElement });
                }
            }

            // View-specific property sets for the bolt are attached before any component exists.
            AddProperties(ifcObj);
            using (ASAL.IRepository<SetOfBolt> sRepository = ASAL.RepositoryFactory.GetRepository<SetOfBolt>(ASAL.eDatabase.kAstor))
            {
                string standardField = "Standard";
                string setField = "Set";
                string materialField = "Material";
                string diameterField = "Diameter";

                // The bolt set row is matched on standard, bolt assembly, material and screw
                // diameter. When no row matches, no components are created.
                var setOfBolt = sRepository.Select(new ASAL.Criteria.SingleSelByMultipleProps<SetOfBolt>(new string[] { standardField , setField , materialField , diameterField} ,new object[] { bolt.Standard , bolt.BoltAssembly , bolt.Material , bolt.ScrewDiameter}));

                if (setOfBolt != null)
                {
                    int i;
                    object prop;

                    // Slots are numbered from 1, and the loop visits 1 through Length−1; a set
                    // whose Length is 4 reads slots 1, 2 and 3. Each slot is read by reflection
                    // from properties named with the slot number appended, e.g. DIN2, Diameter2,
                    // Material2 and Position2 for slot 2.
                    for (i = 1; i < setOfBolt.Length; i++)
                    {

                        string DINSXType = null;
                        prop = setOfBolt.GetType().GetProperty("DIN"+ i.ToString()).GetValue(setOfBolt);
                        // The four slot values are read in turn, and each must be non-null before
                        // the next is read. A null at any step skips that slot with no component.
                        if(prop != null)
                        {
                            DINSXType = prop.ToString();

                            double diameter = -1;
                            prop = setOfBolt.GetType().GetProperty("Diameter" + i.ToString()).GetValue(setOfBolt);
                            if (prop != null)
                            {
                                // The unboxing cast needs the boxed value to be exactly a double,
                                // just as Position below must be exactly an int, or the cast
                                // throws.
                                diameter = (double)prop;

                                string material = null;
                                prop = setOfBolt.GetType().GetProperty("Material" + i.ToString()).GetValue(setOfBolt);
                                if (prop != null)
                                {
                                    material = prop.ToString();

                                    int position = 0;
                                    prop = setOfBolt.GetType().GetProperty("Position" + i.ToString()).GetValue(setOfBolt);
                                    if (prop != null)
                                    {
                                        position = (int)prop;

                                        string type = "Unk";
                                        using (ASAL.IRepository<SetNutsBolt> aRepository = ASAL.RepositoryFactory.GetRepository<SetNutsBolt>(ASAL.eDatabase.kAstor))
                                        {
                                            // The part row is looked up using the slot's DIN value
                                            // as its Standard, together with the slot's material
                                            // and diameter.
                                            var setNutsBolt = aRepository.Select(new ASAL.Criteria.SingleSelByMultipleProps<ASDO.SetNutsBolt>(new string[] { standardField, materialField, diameterField }, new object[] { DINSXType, material, diameter }));
                                            if (setNutsBolt != null)
                                            {
                                                // The type name comes from the ScrewType row whose
                                                // Key equals the part's Type, taken from its
                                                // RunName. Without such a row, Type 1, 2 and 3 give
                                                // Nut, Washer and Peg. Anything else keeps "Unk",
                                                // including a missing Type, which is read as 0.
                                                // These strings are what the fabrication view's
                                                // switch compares.
                                                int kType = setNutsBolt.Type.GetValueOrDefault();
                                                using (ASAL.IRepository<ScrewType> fRepository = ASAL.RepositoryFactory.GetRepository<ScrewType>(ASAL.eDatabase.kAstor))
                                                {
                                                    var screwType = fRepository.Select(new ASAL.Criteria.SingleSelByPropValue<ScrewType, int>("Key", setNutsBolt.Type.GetValueOrDefault()));
                                                    if (screwType != null)
                                                        type = screwType.RunName;
                                                    else if (kType == 1)
                                                        type = "Nut";
                                                    else if (kType == 2)
                                                        type = "Washer";
                                                    else if (kType == 3)
                                                        type = "Peg";
                                                }
                                                // The component is another IfcMechanicalFastener
                                                // with no representation, only a placement.
                                                IFC2X3.IfcProduct ifcComponent = CreateIfcProduct();
                                                ifcComponent.GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(null);
                                                ifcComponent.ObjectType = type;

                                                ifcComponent.ObjectPlacement = ASGE.Matrix3d.kIdentity.ToIfcObjectPlacement();

                                                ((IFC2X3.IfcLocalPlacement)ifcComponent.ObjectPlacement).PlacementRelTo = ifcObj.ObjectPlacement;

                                                EarlyBindingInstanceModel.Add(ifcComponent);

                                                // Each component gets its own aggregation relation
                                                // making it part of the bolt.
                                                RelAggregatesIFC.AddRelAggregates(ifcObj, new System.Collections.Generic.List<IFC2X3.IfcObjectDefinition> { ifcComponent });

                                                // The position read from the slot travels with the
                                                // part row so the view's property sets can use it.
                                                AddPropertiesForComponent(ifcComponent as IFC2X3.IfcElement, new SetNutsBoltWithPosition(setNutsBolt, position));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }

            return ifcObj;
        }

        /// <summary>
        /// Pairs a nut/bolt-set row with the position number read from its slot in the bolt set,
        /// for AddPropertiesForComponent.
        /// </summary>
        protected struct SetNutsBoltWithPosition
        {
            public ASDO.SetNutsBolt SetNutsBolt;
            public int Position;

            public SetNutsBoltWithPosition(SetNutsBolt setNutsBolt, int position)
            {
                SetNutsBolt = setNutsBolt;
                Position = position;
            }
        }

        /// <summary>
        /// Must return a shape with a non-null Representations list, because Convert iterates it
        /// straight away.
        /// </summary>
        protected abstract IFC2X3.IfcProductRepresentation BuildRepresentation(ASCT.AtomicElement atomicElem);

        /// <summary>
        /// Called once per created component, after the component has been aggregated under the
        /// bolt.
        /// </summary>
        protected abstract void AddPropertiesForComponent(IFC2X3.IfcElement ifcElem, SetNutsBoltWithPosition setNutsBolt);
    }


    /// <summary>
    /// Converter class for <see cref="BoltConverter"/> with respect to Space Boundary Coordination View (config 4).
    /// </summary>
    internal class BoltConverterCoordinationView : BoltConverter
    {
        public BoltConverterCoordinationView(ASMB.ScrewBoltPattern obj) : base(obj)
        {
        }

        /// <summary>
        /// This view attaches no property sets to the bolt or to its components.
        /// </summary>
        protected override void AddProperties(IFC2X3.IfcProduct ifcElem) { }

        protected override void AddPropertiesForComponent(IFC2X3.IfcElement ifcElem, SetNutsBoltWithPosition boltComp) { }

        /// <summary>
        /// Adds one Brep item per modeler body of the actual model, so a bolt with no bodies yields
        /// an empty Body representation.
        /// </summary>
        protected override IFC2X3.IfcProductRepresentation BuildRepresentation(ASCT.AtomicElement atomicElem)
        {
            var boltShape = new IFC2X3.IfcProductDefinitionShape();
            var bodyRep = new IFC2X3.IfcShapeRepresentation();
            boltShape.Representations = new EBIMColl.List<IFC2X3.IfcRepresentation> { bodyRep };

            bodyRep.ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext;
            bodyRep.RepresentationIdentifier = "Body";
            bodyRep.RepresentationType = "Brep";
            bodyRep.Items = new EBIMColl.List<IFC2X3.IfcRepresentationItem>();

            atomicElem.GetModelerBodyList(ASME.BodyContext.eBodyContext.kActualModel, out ASME.ModelerBody[] ModelerBodies);

            foreach (ASME.ModelerBody it in ModelerBodies)
            {
                bodyRep.Items.Add(PropertiesUtils.ConvertModelerToIfcBrep(it));
            }

            return boltShape;
        }
    }

    /// <summary>
    /// Converter class for <see cref="BoltConverter"/> with respect to Structural Analysis Model View (config: 8)
    /// and Design Transfer Fabrication view (config: 6).
    /// </summary>
    internal class BoltConverterFabricationView : BoltConverter
    {
        public BoltConverterFabricationView(ASMB.ScrewBoltPattern obj) : base(obj)
        {
        }

        /// <summary>
        /// Both property sets are built from the same bolt and unit instance and attached through
        /// separate relations.
        /// </summary>
        protected override void AddProperties(IFC2X3.IfcProduct ifcElem)
        {
            var bolt = ASObject as ASMB.ScrewBoltPattern;

            IFC2X3.IfcUnit unit = new IFC2X3.IfcUnit();

            // Pset_AISC_EM11_ConstructionElement for IfcMechanicalFastener:
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IFC2X3.IfcObject> { ifcElem }, AISC_EM11_Psets.Bolt(bolt, unit));

            // Pset_AISC_EM11_SurfaceTreatmentForSteel for IfcMechanicalFastener:
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IFC2X3.IfcObject> { ifcElem }, AISC_EM11_Psets.SurfaceTreatment(bolt, unit));
        }

        protected override void AddPropertiesForComponent(IFC2X3.IfcElement ifcElem, SetNutsBoltWithPosition item)
        {
            int position = item.Position;
            var bolt = ASObject as ASMB.ScrewBoltPattern;

            IFC2X3.IfcUnit unit = new IFC2X3.IfcUnit();

            // Only ObjectType "Nut" or "Washer" gets a part-specific set. Peg, "Unk" and any other
            // ScrewType run name get only the surface treatment set below.
            switch ((string)ifcElem.ObjectType)
            {
                case "Nut":
                    RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IFC2X3.IfcObject> { ifcElem }, AISC_EM11_Psets.Nut(item.SetNutsBolt, position, unit));
                    break;

                case "Washer":
                    RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IFC2X3.IfcObject> { ifcElem }, AISC_EM11_Psets.Washer(item.SetNutsBolt, position, unit));
                    break;
            }

            // Pset_AISC_EM11_SurfaceTreatmentForSteel for bolt with same values
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IFC2X3.IfcObject> { ifcElem }, AISC_EM11_Psets.SurfaceTreatment(bolt, unit));
        }

        /// <summary>
        /// Draws each bolt as a line rather than a solid: a two-point polyline from each midpoint
        /// to the point ScrewLength along the negative Normal. With midpoint (0,0,0), Normal
        /// (0,0,1) and ScrewLength 60, the tip is (0,0,-60). No midpoints gives an empty curve set.
        /// </summary>
        protected override IFC2X3.IfcProductRepresentation BuildRepresentation(ASCT.AtomicElement atomicElem)
        {
            var boltShape = new IFC2X3.IfcProductDefinitionShape();
            var axisLine = new IFC2X3.IfcShapeRepresentation();
            boltShape.Representations = new EBIMColl.List<IFC2X3.IfcRepresentation> { axisLine };

            axisLine.ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext;
            axisLine.RepresentationIdentifier = "Body";
            axisLine.RepresentationType = "GeometricCurveSet";
            axisLine.Items = new EBIMColl.List<IFC2X3.IfcRepresentationItem>();

            var bolt = atomicElem as ASMB.ScrewBoltPattern;
            bolt.GetMidpoints(out ASGE.Point3d[] points);

            for (int i = 0; i < points.Length; i++)
            {
                var refPt = points[i];
                var screwTip = refPt - bolt.Normal * bolt.ScrewLength;
                var curve = new IFC2X3.IfcPolyline();
                curve.Points = new EBIMColl.List<IFC2X3.IfcCartesianPoint> { refPt.ToIfcCartesianPoint(), screwTip.ToIfcCartesianPoint() };
                axisLine.Items.Add(curve);
            }

            return boltShape;
        }
    }
}
