/*
 * Chooses the fabrication-view converter for each object kind the base factory has already
 * recognised. Only straight beams and plates that are not folded get converters. Welds, bolt
 * patterns and grids always get one, while special parts and connectors get null, so they are not
 * converted in this view.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace IFCPlugin
{
    class ObjectConverterFabricationViewFactory : ObjectConverterFactory
    {
        protected override ObjectConverter getBeamConverter(FilerObject objAS)
        {
            return (objAS as StraightBeam) != null ? new BeamConverterFabricationView(objAS as Beam) : null;
        }

        protected override ObjectConverter getPlateConverter(FilerObject objAS)
        {
            // The folded-plate test comes first and wins. Any other PlateBase that is not a Plate
            // also gets null.
            return ((objAS as FoldedPlate) != null) ? null :
                    ((objAS as Plate) != null)      ? new PlateConverterFabricationView(objAS as Plate) : null;
        }

        protected override ObjectConverter getWeldConverter(FilerObject objAS)
        {
            return new WeldConverterFabricationView(objAS as WeldPattern);
        }

        protected override ObjectConverter getBoltConverter(FilerObject objAS)
        {
            return new BoltConverterFabricationView(objAS as ScrewBoltPattern);
        }

        protected override ObjectConverter getGridConverter(FilerObject objAS)
        {
            return new GridConverterFabricationView(objAS as Grid);
        }

        protected override ObjectConverter getSpecialPartConverter(FilerObject objAS)
        {
            return null;
        }

        protected override ObjectConverter getConnectorConverter(FilerObject objAS)
        {
            return null;
        }
    }
}
