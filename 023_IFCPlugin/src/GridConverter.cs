/*
 * Converts a model grid into an IfcGrid. The grid's coordinate system becomes the placement, every
 * grid element becomes one U axis, and the shape's single Axis representation collects the axis
 * curves. Convert must call CreateGridAxes before CreateGridProdDefShape, because the shape is
 * built from the UAxes list that the first helper fills. The grid is then mapped under its long id
 * and added to EarlyBindingInstanceModel.
 */
using System;
using EbInstanceModel;
using ASCT = Autodesk.AdvanceSteel.ConstructionTypes;
using ASGE = Autodesk.AdvanceSteel.Geometry;
using ASMB = Autodesk.AdvanceSteel.Modelling;
using ASCR = Autodesk.AdvanceSteel.CADAccess;
using ASME = Autodesk.AdvanceSteel.Modeler;
using System.Collections.Generic;

namespace IFCPlugin
{
    /// <summary>
    /// AS <see cref="ASMB.Grid"/> to IFC <see cref="IFC2X3.IfcGrid"/> converter.
    /// </summary>
    internal abstract class GridConverter : ObjectConverter
    {
        #region Constructor
        public GridConverter(ASMB.Grid obj) : base(obj)
        {
        }
        #endregion

        #region IConverter Members

        public override IFC2X3.IfcProduct Convert()
        {
            var grid = ASObject as ASMB.Grid;

            IFC2X3.IfcGrid ifcGrid = new IFC2X3.IfcGrid
            {
                GlobalId = ContextIFC.Instance.GetIfcGloballyUniqueId(grid),
                OwnerHistory = ContextIFC.Instance.IfcOwnerHistory
            };
            // The grid's CS, cast to a matrix, is what positions the grid.
            IFC2X3.IfcObjectPlacement ifcGridPlacement = ((ASGE.Matrix3d)grid.CS).ToIfcObjectPlacement();
            ifcGrid.ObjectPlacement = ifcGridPlacement;

            ASMB.GridElement[] gridElements = null;
            // GetAllElements fills the array through ref. It must come back non-null, since
            // CreateGridAxes iterates it with foreach.
            grid.GetAllElements(ref gridElements);

            CreateGridAxes(gridElements, ifcGrid);

            ifcGrid.Representation = CreateGridProdDefShape(ifcGrid.UAxes);

            // map it for future reference
            ContextIFC.Instance.m_MapObjAStoIFC.Add(grid.ToLongID(), ifcGrid);

            // writes down for the early binding model instance
            EarlyBindingInstanceModel.Add(ifcGrid);

            return ifcGrid;
        }

        /// <summary>
        /// Replaces any existing UAxes with a new list, so a second call discards earlier axes.
        /// Every element becomes a U axis whatever its direction, and no V axes are set. Each axis
        /// points back to the grid through PartOfU and is tagged with the text at the element's top
        /// location.
        /// </summary>
        public static void CreateGridAxes(ASMB.GridElement[] gridElements, IFC2X3.IfcGrid owningGrid)
        {
            owningGrid.UAxes = new System.Collections.Generic.List<IFC2X3.IfcGridAxis>();

            foreach (ASMB.GridElement gridElem in gridElements)
            {
                ASGE.Curve3d curve3d = null;
                gridElem.GetCurve(ref curve3d, ASGE.Matrix3d.kIdentity);
                var ifcCurve = curve3d.GetPolyline3d().GetIfcCurve(false);

                var ifcGridAxis = new IFC2X3.IfcGridAxis();

                ifcGridAxis.SameSense = true;
                ifcGridAxis.AxisCurve = ifcCurve;
                ifcGridAxis.PartOfU = new System.Collections.Generic.List<IFC2X3.IfcGrid>();
                ifcGridAxis.PartOfU.Add(owningGrid);
                ifcGridAxis.AxisTag = gridElem.GetTextAt(ASMB.GridElement.eLocation.kTop);
                owningGrid.UAxes.Add(ifcGridAxis);
            }
        }

        /// <summary>
        /// Wraps each axis curve in a select and places all of them in one GeometricCurveSet under
        /// an Axis representation. An empty axis list gives a curve set with no elements.
        /// </summary>
        public static IFC2X3.IfcProductDefinitionShape CreateGridProdDefShape(System.Collections.Generic.List<IFC2X3.IfcGridAxis> gridAxes)
        {
            var gridProdDefShape = new IFC2X3.IfcProductDefinitionShape();
            gridProdDefShape.Representations = new System.Collections.Generic.List<IFC2X3.IfcRepresentation>();
            var gridGeometricCurveSet = new IFC2X3.IfcGeometricCurveSet();
            gridGeometricCurveSet.Elements = new System.Collections.Generic.List<IFC2X3.IfcGeometricSetSelect>();

            foreach (IFC2X3.IfcGridAxis gridAxis in gridAxes)
            {
                var ifcGeomSetSelect = new IFC2X3.IfcGeometricSetSelect();
                ifcGeomSetSelect.AIfcCurve = gridAxis.AxisCurve;
                gridGeometricCurveSet.Elements.Add(ifcGeomSetSelect);
            }

            var gridAxisRep = new IFC2X3.IfcShapeRepresentation();
            gridAxisRep.RepresentationType = "GeometricCurveSet";
            gridAxisRep.RepresentationIdentifier = "Axis";
            gridAxisRep.ContextOfItems = ContextIFC.Instance.IfcGeometricRepresentationContext;
            gridAxisRep.Items = new System.Collections.Generic.List<IFC2X3.IfcRepresentationItem>();
            gridAxisRep.Items.Add(gridGeometricCurveSet);

            gridProdDefShape.Representations.Add(gridAxisRep);
            return gridProdDefShape;
        }
        #endregion

        public override ASCR.FilerObject.eObjectType GetElementType()
        {
            return ASCR.FilerObject.eObjectType.kGrid;
        }

        /// <summary>
        /// Grids carry no property sets.
        /// </summary>
        protected override void AddProperties(IFC2X3.IfcProduct ifcElem)
        {
        }
    }
}
