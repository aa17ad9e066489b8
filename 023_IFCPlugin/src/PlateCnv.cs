/*
 * Supplies product types and property sets for plate-like objects. PlateConverter attaches
 * Pset_PlateCommon to plates. The isolated-footing and wall converters extend PlateBaseConverter
 * directly and override CreateIfcProduct to make an IfcFooting or IfcWall through
 * IfcRootElementFactory, passing the object's role, "-" and its global id. Only the wall converter
 * adds a property set. In both filled sets, Reference holds the single-part position number and
 * every other property is created with a null value.
 */
using System;
using EbInstanceModel;
using EBIMColl = System.Collections.Generic;
using ASCT = Autodesk.AdvanceSteel.ConstructionTypes;
using ASGE = Autodesk.AdvanceSteel.Geometry;
using ASMB = Autodesk.AdvanceSteel.Modelling;
using ASCR = Autodesk.AdvanceSteel.CADAccess;
using ASME = Autodesk.AdvanceSteel.Modeler;

using System.Windows;


namespace IFCPlugin
{

    /// <summary>
    /// <see cref="ASMB.Plate"/> to <see cref="IFC2X3.IfcPlate"/> <see cref="IConverter"/> abstract class.
    /// </summary>
    internal abstract class PlateConverter : PlateBaseConverter
    {
        #region Constructor
        public PlateConverter(ASMB.Plate obj) : base(obj)
        {
        }
        #endregion

        #region PlateBaseConverter Members

        /// <summary>
        /// Attaches properties only when the product really is an IfcPlate; for any other product
        /// type nothing is added. The set holds six properties in a fixed order and is linked
        /// through one relation.
        /// </summary>
        protected override void AddProperties(IFC2X3.IfcProduct ifcElem)
        {
            IFC2X3.IfcUnit unit = new IFC2X3.IfcUnit();

            var plate = ASObject as ASMB.Plate;

            if (ifcElem is IFC2X3.IfcPlate)
            {
                var listProp = new EBIMColl.List<IFC2X3.IfcProperty>();

                // "Reference" IfcIdentifier
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "Reference",
                    null,
                    typeof(IFC2X3.IfcIdentifier),
                    plate.GetSinglePartPositionNumber(),
                    unit));

                // "IsExternal" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "IsExternal",
                    null,
                    typeof(IFC2X3.IfcBoolean),
                    null,
                    unit));

                // "LoadBearing" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "LoadBearing",
                    null,
                    typeof(IFC2X3.IfcBoolean),
                    null,
                    unit));

                // "AcousticRating" IfcLabel
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "AcousticRating",
                    null,
                    typeof(IFC2X3.IfcLabel),
                    null,
                    unit));

                // "FireRating" IfcLabel
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "FireRating",
                    null,
                    typeof(IFC2X3.IfcLabel),
                    null,
                    unit));

                // "ThermalTransmittance" IfcThermalTransmittanceMeasure
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "ThermalTransmittance",
                    null,
                    typeof(IFC2X3.IfcThermalTransmittanceMeasure),
                    null,
                    unit));

                // Pset_PlateCommon pset for IfcPlate
                var pset = new IFC2X3.IfcPropertySetDefinition();
                pset = PropertiesUtils.CreatePropertySet("Pset_PlateCommon", null, listProp);

                RelDefinesByPropertiesIFC.SetRelDefinesByProperties(
                    null,
                    null,
                    new System.Collections.Generic.List<IFC2X3.IfcObject> { ifcElem },
                    pset);
            }
        }
        #endregion
    }

    /// <summary>
    /// Exports an isolated footing as an IfcFooting. Only the product type and the empty property
    /// step differ from the base converter.
    /// </summary>
    internal class FootingIsolatedConverterCoordinationView : PlateBaseConverter
    {
        public FootingIsolatedConverterCoordinationView(ASMB.FootingIsolated obj) : base(obj)
        {
        }
        /// <summary>
        /// The role is passed first, "-" second, and the global id is derived from the footing
        /// object.
        /// </summary>
        protected override IFC2X3.IfcProduct CreateIfcProduct()
        {
            var plate = ASObject as ASMB.FootingIsolated;
            var ifcFac = new IfcRootElementFactory<IFC2X3.IfcFooting>();

            return ifcFac.MakeElement(plate.Role, "-", ContextIFC.Instance.GetIfcGloballyUniqueId(plate));
        }

        /// <summary>
        /// Footings get no property sets.
        /// </summary>
        protected override void AddProperties(IFC2X3.IfcProduct ifcElem)
        {
        }
    }


    /// <summary>
    /// Converter <see cref="WallConverter"/> for <see cref="AtomicElementConverter"/> and <see cref="PlateConverter"/> with respect to Space Boundary Coordination View (config 4).
    /// </summary>
    internal class WallConverterCoordinationView : PlateBaseConverter
    {
        public WallConverterCoordinationView(ASMB.Wall obj) : base(obj)
        {
        }

        /// <summary>
        /// Unlike PlateConverter, this class extends PlateBaseConverter directly, so walls become
        /// IfcWall and never receive Pset_PlateCommon.
        /// </summary>
        protected override IFC2X3.IfcProduct CreateIfcProduct()
        {
            var wall = ASObject as ASMB.Wall;
            var ifcFac = new IfcRootElementFactory<IFC2X3.IfcWall>();
            return ifcFac.MakeElement(wall.Role, "-", ContextIFC.Instance.GetIfcGloballyUniqueId(wall));
        }
        /// <summary>
        /// Guarded by an IfcWall check like the plate version. The set holds ten properties, and
        /// only Reference carries a value.
        /// </summary>
        protected override void AddProperties(IFC2X3.IfcProduct ifcElem)
        {
            IFC2X3.IfcUnit unit = new IFC2X3.IfcUnit();

            var wall = ASObject as ASMB.Wall;

            if (ifcElem is IFC2X3.IfcWall)
            {
                var listProp = new EBIMColl.List<IFC2X3.IfcProperty>();

                // "Reference" IfcIdentifier
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "Reference",
                    null,
                    typeof(IFC2X3.IfcIdentifier),
                    wall.GetSinglePartPositionNumber(),
                    unit));

                // "AcousticRating" IfcLabel
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "AcousticRating",
                    null,
                    typeof(IFC2X3.IfcLabel),
                    null,
                    unit));

                // "FireRating" IfcLabel
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "FireRating",
                    null,
                    typeof(IFC2X3.IfcLabel),
                    null,
                    unit));

                // "Combustible" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "Combustible",
                    null,
                    typeof(IFC2X3.IfcBoolean),
                    null,
                    unit));

                // "SurfaceSpreadOfFlame" IfcLabel
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "SurfaceSpreadOfFlame",
                    null,
                    typeof(IFC2X3.IfcLabel),
                    null,
                    unit));

                // "ThermalTransmittance" IfcThermalTransmittanceMeasure
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "ThermalTransmittance",
                    null,
                    typeof(IFC2X3.IfcThermalTransmittanceMeasure),
                    null,
                    unit));

                // "IsExternal" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "IsExternal",
                    null,
                    typeof(IFC2X3.IfcBoolean),
                    null,
                    unit));

                // "ExtendToStructure" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "ExtendToStructure",
                    null,
                    typeof(IFC2X3.IfcBoolean),
                    null,
                    unit));

                // "LoadBearing" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "LoadBearing",
                    null,
                    typeof(IFC2X3.IfcBoolean),
                    null,
                    unit));

                // "Compartmentation" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "Compartmentation",
                    null,
                    typeof(IFC2X3.IfcBoolean),
                    null,
                    unit));

                // Pset_WallCommon pset for IfcWall
                var pset = new IFC2X3.IfcPropertySetDefinition();
                pset = PropertiesUtils.CreatePropertySet("Pset_WallCommon", null, listProp);

                RelDefinesByPropertiesIFC.SetRelDefinesByProperties(
                    null,
                    null,
                    new System.Collections.Generic.List<IFC2X3.IfcObject> { ifcElem },
                    pset);
            }
        }
    }
}
