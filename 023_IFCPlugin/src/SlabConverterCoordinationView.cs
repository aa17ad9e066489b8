/*
 * Converts a slab into an IfcSlab for the coordination view and attaches a Pset_SlabCommon
 * property set. The set lists ten common slab properties, but only Reference carries a value, the
 * slab's single-part position number. The other nine are created with their IFC types and null
 * values.
 */
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;
using IFC2X3;

namespace IFCPlugin
{
    class SlabConverterCoordinationView : PlateBaseConverter
    {
        public SlabConverterCoordinationView(Slab obj)
            : base(obj) { }

        protected override IfcProduct CreateIfcProduct()
        {
            Slab slab = this.ASObject as Slab;
            IfcRootElementFactory<IfcSlab> factoryIfcElement = new IfcRootElementFactory<IfcSlab>();
            return factoryIfcElement.MakeElement(slab.Role, "-", ContextIFC.Instance.GetIfcGloballyUniqueId(slab));
        }

        protected override void AddProperties(IfcProduct ifcElem)
        {
            IfcUnit units = new IfcUnit();
            Slab slab = this.ASObject as Slab;
            // Properties are attached only when the product is an IfcSlab. base.AddProperties is
            // not called, so nothing besides this set is added here.
            if (ifcElem is IfcSlab)
            {
                System.Collections.Generic.List<IfcProperty> listPict = new System.Collections.Generic.List<IfcProperty>();
                // Reference is typed as IfcIdentifier, so the position number is written as an
                // identifier.
                listPict.Add(PropertiesUtils.CreatePropertySingleValue("Reference", null, typeof(IfcIdentifier), slab.GetSinglePartPositionNumber(), units));
                listPict.Add(PropertiesUtils.CreatePropertySingleValue("IsExternal", null, typeof(IfcBoolean), null, units));
                listPict.Add(PropertiesUtils.CreatePropertySingleValue("LoadBearing", null, typeof(IfcBoolean), null, units));
                listPict.Add(PropertiesUtils.CreatePropertySingleValue("AcousticRating", null, typeof(IfcLabel), null, units));
                listPict.Add(PropertiesUtils.CreatePropertySingleValue("FireRating", null, typeof(IfcLabel), null, units));
                listPict.Add(PropertiesUtils.CreatePropertySingleValue("ThermalTransmittance", null, typeof(IfcThermalTransmittanceMeasure), null, units));
                listPict.Add(PropertiesUtils.CreatePropertySingleValue("Combustible", null, typeof(IfcBoolean), null, units));
                listPict.Add(PropertiesUtils.CreatePropertySingleValue("SurfaceSpreadOfFlame", null, typeof(IfcLabel), null, units));
                listPict.Add(PropertiesUtils.CreatePropertySingleValue("Compartmentation", null, typeof(IfcBoolean), null, units));
                listPict.Add(PropertiesUtils.CreatePropertySingleValue("PitchAngle", null, typeof(IfcPlaneAngleMeasure), null, units));

                IfcPropertySetDefinition clipPplane = new IfcPropertySetDefinition();
                clipPplane = PropertiesUtils.CreatePropertySet("Pset_SlabCommon", null, listPict);
                // A single relation links the property set to the slab.
                RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IfcObject> { (IfcObject)ifcElem }, clipPplane);
            }
        }
    }
}
