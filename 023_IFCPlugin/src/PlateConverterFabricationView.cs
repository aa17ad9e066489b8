/*
 * Creates the fabrication-view element for a plate and attaches its property sets. A plate that
 * reports itself as a discrete accessory becomes an IfcDiscreteAccessory, and any other plate
 * becomes an IfcPlate. Both are built from the role, a dash and the GlobalId from ContextIFC.
 * AddProperties keeps the base class's properties and then adds six AISC_EM11 property sets.
 */
using Autodesk.AdvanceSteel.Modelling;
using IFC2X3;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace IFCPlugin
{
    class PlateConverterFabricationView : PlateConverter
    {
        public PlateConverterFabricationView(Plate asPlate)
            : base(asPlate) { }

        protected override IfcProduct CreateIfcProduct()
        {
            Plate plate = this.ASObject as Plate;
            IfcElement ifcElement = null;
            if (plate != null && plate.IsDiscretAccessory())
            {
                IfcRootElementFactory<IfcDiscreteAccessory> factoryIfcElement = new IfcRootElementFactory<IfcDiscreteAccessory>();
                ifcElement = factoryIfcElement.MakeElement(plate.Role, "-", ContextIFC.Instance.GetIfcGloballyUniqueId(plate));
            }
            else
            {
                IfcRootElementFactory<IfcPlate> factoryIfcElement = new IfcRootElementFactory<IfcPlate>();
                ifcElement = factoryIfcElement.MakeElement(plate.Role, "-", ContextIFC.Instance.GetIfcGloballyUniqueId(plate));
            }
            return ifcElement; 
        }

        protected override void AddProperties(IfcProduct ifcElem)
        {
            base.AddProperties(ifcElem);
            Plate plate = this.ASObject as Plate;
            // One unit object is shared by all six property-set builders.
            IfcUnit units = new IfcUnit();

            // Each set gets its own relation to the single element, rather than one relation
            // carrying all six sets.
            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IfcObject> { (IfcObject)ifcElem },
                AISC_EM11_Psets.PieceIdentification(plate, units, false));

            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IfcObject> { (IfcObject)ifcElem },
                AISC_EM11_Psets.ToleranceForLayout(plate, units));

            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IfcObject> { (IfcObject)ifcElem },
                AISC_EM11_Psets.Material(plate, units));

            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IfcObject> { (IfcObject)ifcElem },
                AISC_EM11_Psets.StatusInformation(plate, units));

            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IfcObject> { (IfcObject)ifcElem },
                AISC_EM11_Psets.VersionInformation(plate, units));

            RelDefinesByPropertiesIFC.SetRelDefinesByProperties(null, null, new System.Collections.Generic.List<IfcObject> { (IfcObject)ifcElem },
                AISC_EM11_Psets.SurfaceTreatment(plate, units));
        }
    }
}
