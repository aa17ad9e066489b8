/*
 * Sends an Advance Steel object to the converter for its kind. getIFCConverter tests the runtime
 * type in a fixed order and hands the object to one abstract hook, which each view's factory
 * overrides. The result is null when no type matches, when objAS is null, or when the view's hook
 * declines the object, so callers have to check it.
 */
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Modelling;

namespace IFCPlugin
{
    abstract class ObjectConverterFactory
    {
        public ObjectConverter getIFCConverter(FilerObject objAS)
        {
            ObjectConverter converter = null;
            // The first matching test wins, so an object that is both a Beam and another listed
            // type is treated as a beam. A new type's position in this chain decides which hook
            // receives it.
            if ((objAS as Beam) != null)
            {
                converter = getBeamConverter(objAS);
            }
            else if ((objAS as PlateBase) != null)
            {
                converter = getPlateConverter(objAS);
            }
            else if ((objAS as WeldPattern) != null)
            {
                converter = getWeldConverter(objAS);
            }
            else if ((objAS as ScrewBoltPattern) != null)
            {
                converter = getBoltConverter(objAS);
            }
            else if ((objAS as Connector) != null)
            {
                converter = getConnectorConverter(objAS);
            }
            else if ((objAS as Grid) != null)
            {
                converter = getGridConverter(objAS);
            }
            else if ((objAS as SpecialPart) != null)
            {
                converter = getSpecialPartConverter(objAS);
            }
            return converter;
        }

        protected abstract ObjectConverter getBeamConverter(FilerObject objAS);
        protected abstract ObjectConverter getPlateConverter(FilerObject objAS);
        protected abstract ObjectConverter getWeldConverter(FilerObject objAS);
        protected abstract ObjectConverter getBoltConverter(FilerObject objAS);
        protected abstract ObjectConverter getConnectorConverter(FilerObject objAS);
        protected abstract ObjectConverter getGridConverter(FilerObject objAS);
        protected abstract ObjectConverter getSpecialPartConverter(FilerObject objAS);
    }
}
