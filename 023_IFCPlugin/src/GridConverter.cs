using System;
using EbInstanceModel = EbInstanceModel.EarlyBindingInstanceModel;
using IFC = IFC2X3;
using ASOM = Autodesk.AdvanceSteel.ObjectManager;
using ASTD = Autodesk.AdvanceSteel.ModelDocumentation;
using ASAD = Autodesk.AdvanceSteel.Arrangement;
using ASCT = Autodesk.AdvanceSteel.ConstructionTypes;
using ASLD = Autodesk.AdvanceSteel.LookupDatabase;
using ASAM = Autodesk.AdvanceSteel.AnalyticalModel;
using ASGE = Autodesk.AdvanceSteel.Geometry;
using ASGT = Autodesk.AdvanceSteel.Geometry.Topology;
using ASMB = Autodesk.AdvanceSteel.Modelling;
using ASCR = Autodesk.AdvanceSteel.CADAccess;
using ASCN = Autodesk.AdvanceSteel.Contour;
using ASAE = Autodesk.AdvanceSteel.Applications;
using ASAR = Autodesk.AdvanceSteel.Arrangement;
using ASRP = Autodesk.AdvanceSteel.Profiles;
using ASME = Autodesk.AdvanceSteel.Modeler;
using System.Collections.Generic;

namespace IFCPlugin
{
    /// <summary>
    /// AS <see cref="ASMB.Grid"/> to IFC <see cref="IFC.IfcGrid"/> converter.
    /// </summary>
    internal abstract class GridConverter : ObjectConverter
    {
        #region Constructor
        /// <summary>
        /// Builds the converter for one grid; the grid is read back from ASObject.
        /// </summary>
        public GridConverter(ASMB.Grid obj) : base(obj)
        {
        }
        #endregion

        #region IConverter Members

        /// <summary>
        /// All grid lines become U axes with a single curve-set Axis representation; no V axes are
        /// written.
        /// </summary>
        public override IFC.IfcProduct Convert()
        {
            var grid = ASObject as ASMB.Grid;

            IFC.IfcGrid ifcGrid = new IFC.IfcGrid
            {
                GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(grid),
                OwnerHistory = ContextIFC.Instance.IfcOwnerHistory
            };
            // The grid placement comes from its coordinate system, while the axis curves below are
            // taken with an identity transform.
            IFC.IfcObjectPlacement ifcGridPlacement = ((ASGE.Matrix3d)grid.CS).ToIfcObjectPlacement();
            ifcGrid.ObjectPlacement = ifcGridPlacement;

            ASMB.GridElement[] gridElements = null;
            // GetAllElements fills the array by reference; a null result would fail in the loop
            // below.
            grid.GetAllElements(ref gridElements);

            CreateGridAxes(gridElements, ifcGrid);

            // The representation is built from UAxes, so the axes must be created first.
            ifcGrid.Representation = CreateGridProdDefShape(ifcGrid.UAxes);

            // map it for future reference
            ContextIFC.Instance.m_MapObjAStoIFC.Add(grid.ToLongID(), ifcGrid);

            // writes down for the early binding model instance
            EarlyBindingInstanceModel.Add(ifcGrid);

            return ifcGrid;
        }

        /// <summary>
        /// Each element becomes one axis tagged with its top text and linked back to the owning
        /// grid through PartOfU. Any earlier UAxes list is replaced.
        /// </summary>
        public static void CreateGridAxes(ASMB.GridElement[] gridElements, IFC.IfcGrid owningGrid)
        {
            owningGrid.UAxes = new System.Collections.Generic.List<IFC.IfcGridAxis>();

            foreach (ASMB.GridElement gridElem in gridElements)
            {
                ASGE.Curve3d curve3d = null;
                gridElem.GetCurve(ref curve3d, ASGE.Matrix3d.kIdentity);
                // Curves are flattened to polylines before conversion, so arcs are written as
                // point sequences.
                var ifcCurve = curve3d.GetPolyline3d().GetIfcCurve(false);

                var ifcGridAxis = new IFC.IfcGridAxis();

                ifcGridAxis.SameSense = true;
                ifcGridAxis.AxisCurve = ifcCurve;
                ifcGridAxis.PartOfU = new System.Collections.Generic.List<IFC.IfcGrid>();
                ifcGridAxis.PartOfU.Add(owningGrid);
                ifcGridAxis.AxisTag = gridElem.GetTextAt(ASMB.GridElement.eLocation.kTop);
                owningGrid.UAxes.Add(ifcGridAxis);
            }
        }

        /// <summary>
        /// Collects every axis curve into one curve set. With no axes it still returns a
        /// representation holding an empty set.
        /// </summary>
        public static IFC.IfcProductDefinitionShape CreateGridProdDefShape(System.Collections.Generic.List<IFC.IfcGridAxis> gridAxes)
        {
            var gridProdDefShape = new IFC.IfcProductDefinitionShape();
            gridProdDefShape.Representations = new System.Collections.Generic.List<IFC.IfcRepresentation>();
            var gridGeometricCurveSet = new IFC.IfcGeometricCurveSet();
            gridGeometricCurveSet.Elements = new System.Collections.Generic.List<IFC.IfcGeometricSetSelect>();

            foreach (IFC.IfcGridAxis gridAxis in gridAxes)
            {
                var ifcGeomSetSelect = new IFC.IfcGeometricSetSelect();
                ifcGeomSetSelect.AIfcCurve = gridAxis.AxisCurve;
                gridGeometricCurveSet.Elements.Add(ifcGeomSetSelect);
            }

            var gridAxisRep = new IFC.IfcShapeRepresentation();
            gridAxisRep.RepresentationType = "GeometricCurveSet";
            gridAxisRep.RepresentationIdentifier = "Axis";
            gridAxisRep.ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext;
            gridAxisRep.Items = new System.Collections.Generic.List<IFC.IfcRepresentationItem>();
            gridAxisRep.Items.Add(gridGeometricCurveSet);

            gridProdDefShape.Representations.Add(gridAxisRep);
            return gridProdDefShape;
        }
        #endregion

        public override ASCR.FilerObject.eObjectType GetElementType()
        {
            return ASCR.FilerObject.eObjectType.kGrid;
        }

        protected override void AddProperties(IFC.IfcProduct ifcElem)
        {
        }
    }
}
