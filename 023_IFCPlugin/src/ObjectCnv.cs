/*
 * Picks the coordination-view converter for each kind of model object. Each get…Converter method
 * receives the object as a FilerObject and returns a converter built for its concrete type, or
 * null. Where a method tests several types, the tests run in a fixed order and the first match
 * decides.
 */
using ASCT = Autodesk.AdvanceSteel.ConstructionTypes;
using ASGE = Autodesk.AdvanceSteel.Geometry;
using ASMB = Autodesk.AdvanceSteel.Modelling;
using ASCR = Autodesk.AdvanceSteel.CADAccess;

namespace IFCPlugin
{
    /// <summary>
    /// Factory class for <see cref="ObjectConverter"/> with respect to Space Boundary Coordination View (config 4).
    /// </summary>
    internal class ObjectConverterCoordinationViewFactory : ObjectConverterFactory
    {
        /// <summary>
        /// Concrete beams, bent beams and poly beams have converters of their own; compound beams
        /// get none (their parts are exported), every other beam the straight-beam converter.
        /// </summary>
        protected override ObjectConverter getBeamConverter(ASCR.FilerObject objAS)
        {
            if (objAS is ASMB.ConcreteBeam concrete)
                return new ConcreteBeamConverterCoordinationView(concrete);
            if (objAS is ASMB.BentBeamBase bent)
                return new BeamCurvedConverterCoordinationView(bent);
            if (objAS is ASMB.PolyBeam poly)
                return new BeamPolyConverterCoordinationView(poly);
            if (objAS is ASMB.CompoundBeam)
                return null;
            // Anything not matched above is cast with as, so a non-beam reaches the converter
            // constructor as null instead of producing a null return.
            return new BeamConverterCoordinationView(objAS as ASMB.Beam);
        }

        /// <summary>
        /// Tests run top to bottom and the first match wins: folded plate, isolated footing, wall,
        /// plate, slab. An object passing more than one test gets the earlier converter, and an
        /// object passing none returns null.
        /// </summary>
        protected override ObjectConverter getPlateConverter(ASCR.FilerObject objAS)
        {
            if (objAS is ASMB.FoldedPlate fp)
            {
                return new FoldedPlateConverterCoordinationView(fp as ASMB.FoldedPlate);
            }
			
			if (objAS is ASMB.FootingIsolated footiso)
			{
				return new FootingIsolatedConverterCoordinationView(footiso as ASMB.FootingIsolated);
			}

            if (objAS is ASMB.Wall wall)
            {
                return new WallConverterCoordinationView(wall as ASMB.Wall);
            }

            if (objAS is ASMB.Plate plate)
            {
                return new PlateConverterCoordinationView(plate as ASMB.Plate);
            }
			
			if (objAS is ASMB.Slab Slab)
			{
				return new SlabConverterCoordinationView(Slab as ASMB.Slab);
			}

            return null;
        }
        protected override ObjectConverter getWeldConverter(ASCR.FilerObject objAS)
        {
            // Weld, bolt, connector, grid and special-part objects are cast with as and no type
            // test. An object of another type therefore reaches the constructor as null.
            return new WeldConverterCoordinationView(objAS as ASMB.WeldPattern);
        }

        protected override ObjectConverter getBoltConverter(ASCR.FilerObject objAS)
        {
            return new BoltConverterCoordinationView(objAS as ASMB.ScrewBoltPattern);
        }

        protected override ObjectConverter getConnectorConverter(ASCR.FilerObject objAS)
        {
            return new ConnectorConverterCoordinationView(objAS as ASMB.Connector);
        }

        protected override ObjectConverter getGridConverter(ASCR.FilerObject objAS)
        {
            return new GridConverterCoordinationView(objAS as ASMB.Grid);
        }

        protected override ObjectConverter getSpecialPartConverter(ASCR.FilerObject objAS)
        {
            return new SpecialPartConverterCoordinationView(objAS as ASMB.SpecialPart);
        }
    }
}
