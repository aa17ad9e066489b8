using System;
using EbInstanceModel = EbInstanceModel.EarlyBindingInstanceModel;
using EBIMColl = System.Collections.Generic;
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
using ASME = Autodesk.AdvanceSteel.Modeler;
using ASAPP = Autodesk.AdvanceSteel.Applications;

using System.Windows;


namespace IFCPlugin
{
    using static EbInstanceModel;

    /// <summary>
    /// <see cref="ASMB.Plate"/> to <see cref="IFC.IfcPlate"/> <see cref="IConverter"/> abstract class.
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
        /// Writes Pset_PlateCommon, and only when the product is an IfcPlate. Only Reference has a
        /// value, the plate's single part position number; the others are listed with null values.
        /// </summary>
        protected override void AddProperties(IFC.IfcProduct ifcElem)
        {
            IFC.IfcUnit unit = new IFC.IfcUnit();

            var plate = ASObject as ASMB.Plate;

            if (ifcElem is IFC.IfcPlate)
            {
                var listProp = new EBIMColl.List<IFC.IfcProperty>();

                // "Reference" IfcIdentifier
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "Reference",
                    null,
                    typeof(IFC.IfcIdentifier),
                    plate.GetSinglePartPositionNumber(),
                    unit));

                // "IsExternal" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "IsExternal",
                    null,
                    typeof(IFC.IfcBoolean),
                    null,
                    unit));

                // "LoadBearing" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "LoadBearing",
                    null,
                    typeof(IFC.IfcBoolean),
                    null,
                    unit));

                // "AcousticRating" IfcLabel
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "AcousticRating",
                    null,
                    typeof(IFC.IfcLabel),
                    null,
                    unit));

                // "FireRating" IfcLabel
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "FireRating",
                    null,
                    typeof(IFC.IfcLabel),
                    null,
                    unit));

                // "ThermalTransmittance" IfcThermalTransmittanceMeasure
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "ThermalTransmittance",
                    null,
                    typeof(IFC.IfcThermalTransmittanceMeasure),
                    null,
                    unit));

                // Pset_PlateCommon pset for IfcPlate
                var pset = new IFC.IfcPropertySetDefinition();
                // The earlier new definition is discarded; only the created set is used.
                pset = PropertiesUtils.CreatePropertySet("Pset_PlateCommon", null, listProp);

                RelDefinesByPropertiesIFC.SetRelDefinesByProperties(
                    null,
                    null,
                    new System.Collections.Generic.List<IFC.IfcObject> { ifcElem },
                    pset);
            }
        }
        #endregion
    }

    /// <summary>
    /// Coordination view converter for isolated footings. These are written as IfcFooting with no
    /// property sets.
    /// </summary>
    internal class FootingIsolatedConverterCoordinationView : PlateBaseConverter
    {
        public FootingIsolatedConverterCoordinationView(ASMB.FootingIsolated obj) : base(obj)
        {
        }
        protected override IFC.IfcProduct CreateIfcProduct()
        {
            var plate = ASObject as ASMB.FootingIsolated;
            var ifcFac = new IfcRootElementFactory<IFC.IfcFooting>();

            // The footing's role becomes the element name, with "-" passed alongside it, and the
            // id comes from the footing object.
            return ifcFac.MakeElement(plate.Role, "-", ContextIFC.Instance.GetIfcGloballyUniqueId(plate));
        }

        protected override void AddProperties(IFC.IfcProduct ifcElem)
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

        protected override IFC.IfcProduct CreateIfcProduct()
        {
            var wall = ASObject as ASMB.Wall;
            var ifcFac = new IfcRootElementFactory<IFC.IfcWall>();
            return ifcFac.MakeElement(wall.Role, "-", ContextIFC.Instance.GetIfcGloballyUniqueId(wall));
        }
        protected override void AddProperties(IFC.IfcProduct ifcElem)
        {
            IFC.IfcUnit unit = new IFC.IfcUnit();

            var wall = ASObject as ASMB.Wall;

            // A product created as some other type gets no property set.
            if (ifcElem is IFC.IfcWall)
            {
                var listProp = new EBIMColl.List<IFC.IfcProperty>();

                // "Reference" IfcIdentifier
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "Reference",
                    null,
                    typeof(IFC.IfcIdentifier),
                    wall.GetSinglePartPositionNumber(),
                    unit));

                // "AcousticRating" IfcLabel
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "AcousticRating",
                    null,
                    typeof(IFC.IfcLabel),
                    null,
                    unit));

                // "FireRating" IfcLabel
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "FireRating",
                    null,
                    typeof(IFC.IfcLabel),
                    null,
                    unit));

                // "Combustible" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "Combustible",
                    null,
                    typeof(IFC.IfcBoolean),
                    null,
                    unit));

                // "SurfaceSpreadOfFlame" IfcLabel
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "SurfaceSpreadOfFlame",
                    null,
                    typeof(IFC.IfcLabel),
                    null,
                    unit));

                // "ThermalTransmittance" IfcThermalTransmittanceMeasure
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "ThermalTransmittance",
                    null,
                    typeof(IFC.IfcThermalTransmittanceMeasure),
                    null,
                    unit));

                // "IsExternal" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "IsExternal",
                    null,
                    typeof(IFC.IfcBoolean),
                    null,
                    unit));

                // "ExtendToStructure" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "ExtendToStructure",
                    null,
                    typeof(IFC.IfcBoolean),
                    null,
                    unit));

                // "LoadBearing" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "LoadBearing",
                    null,
                    typeof(IFC.IfcBoolean),
                    null,
                    unit));

                // "Compartmentation" IfcBoolean
                listProp.Add(PropertiesUtils.CreatePropertySingleValue(
                    "Compartmentation",
                    null,
                    typeof(IFC.IfcBoolean),
                    null,
                    unit));

                // Pset_WallCommon pset for IfcWall
                var pset = new IFC.IfcPropertySetDefinition();
                // The earlier new definition is discarded; only the created set is used.
                pset = PropertiesUtils.CreatePropertySet("Pset_WallCommon", null, listProp);

                RelDefinesByPropertiesIFC.SetRelDefinesByProperties(
                    null,
                    null,
                    new System.Collections.Generic.List<IFC.IfcObject> { ifcElem },
                    pset);
            }
        }
    }
}
