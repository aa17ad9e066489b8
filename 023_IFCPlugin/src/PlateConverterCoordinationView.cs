/*
 * Creates the coordination-view IFC element for a plate. The element is always an IfcPlate, built
 * from the plate's role, a dash and the GlobalId from ContextIFC, and property handling is
 * inherited from PlateConverter.
 */
using IFC2X3;
using Autodesk.AdvanceSteel.Modelling;

namespace IFCPlugin
{
    class PlateConverterCoordinationView : PlateConverter
    {
        public PlateConverterCoordinationView(Plate asPlate)
            : base(asPlate) { }

        protected override IfcProduct CreateIfcProduct()
        {
            Plate plate = this.ASObject as Plate;

            IfcRootElementFactory<IfcPlate> factoryIfcElement = new IfcRootElementFactory<IfcPlate>();
            return factoryIfcElement.MakeElement(plate.Role, "-", ContextIFC.Instance.GetIfcGloballyUniqueId(plate));
        }
    }
}
