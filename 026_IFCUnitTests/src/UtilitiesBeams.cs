using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;

namespace IFCUnitTests
{
    partial class Utilities
    {
        /// <summary>
        /// A welded tapered girder along the axis: a trapezoid web (height hStart to hEnd), top and
        /// bottom flanges of the given width, and an end plate at the start, joined by eight welds
        /// (each flange to the web at both ends, the end plate to the web at both edges and to each
        /// flange). Returns the web's id.
        /// </summary>
        public static ObjectId CreateTaperedBeam(Point3d ptStart, Point3d ptEnd, Vector3d vRef, double hStart, double hEnd, double dWidth)
        {
            Vector3d x = (ptEnd - ptStart).Normalize();
            Vector3d z = vRef.GetNormal();
            Vector3d y = z.CrossProduct(x);
            double len = ptStart.DistanceTo(ptEnd);

            Plate web = new Plate(new Plane(ptStart, x, z), new[] { ptStart, ptEnd, ptEnd + z * hEnd, ptStart + z * hStart }, 10) { Material = "ASTMA992" };
            Plate bottom = new Plate(new Plane(ptStart, x, y), new[] { ptStart - y * (dWidth / 2), ptEnd - y * (dWidth / 2), ptEnd + y * (dWidth / 2), ptStart + y * (dWidth / 2) }, 10) { Material = "ASTMA992" };
            Point3d topStart = ptStart + z * hStart, topEnd = ptEnd + z * hEnd;
            Vector3d xTop = (topEnd - topStart).Normalize();
            Plate top = new Plate(new Plane(topStart, xTop, y), new[] { topStart - y * (dWidth / 2), topEnd - y * (dWidth / 2), topEnd + y * (dWidth / 2), topStart + y * (dWidth / 2) }, 10) { Material = "ASTMA992" };
            Plate endPlate = new Plate(new Plane(ptStart, y, z), new[] { ptStart - y * (dWidth / 2), ptStart + y * (dWidth / 2), topStart + y * (dWidth / 2), topStart - y * (dWidth / 2) }, 10) { Material = "ASTMA992" };
            foreach (Plate p in new[] { web, bottom, top, endPlate })
            {
                p.WriteToDb();
                _idsToDel.Push(p.GetObjectId());
            }

            Weld(ptStart, bottom, web);
            Weld(ptEnd, bottom, web);
            Weld(topStart, top, web);
            Weld(topEnd, top, web);
            Weld(ptStart, endPlate, web);
            Weld(topStart, endPlate, web);
            Weld(ptStart - y * (dWidth / 2), endPlate, bottom);
            Weld(topStart - y * (dWidth / 2), endPlate, top);
            return web.GetObjectId();
        }

        private static void Weld(Point3d at, params FilerObject[] parts)
        {
            WeldPoint weld = new WeldPoint(at, Vector3d.kXAxis, Vector3d.kYAxis);
            weld.Connect(parts, AtomicElement.eAssemblyLocation.kInShop);
            weld.WriteToDb();
            _idsToDel.Push(weld.GetObjectId());
        }

        /// <summary>
        /// A compound beam of two U100 channels back to back along the axis, the second one mirrored.
        /// Returns the compound beam's id.
        /// </summary>
        public static ObjectId CreateCompoundBeam(Point3d ptStart, Point3d ptEnd, Vector3d vRef)
        {
            const string profile = "UPN  DIN1026-1#@§@#U100";
            StraightBeam first = new StraightBeam(profile, ptStart, ptEnd, vRef) { Material = "ASTMA992" };
            StraightBeam second = new StraightBeam(profile, ptStart, ptEnd, vRef) { Material = "ASTMA992" };
            second.SetCrossSectionMirrored(true);
            CompoundBeam compound = new CompoundBeam(profile, ptStart, ptEnd, vRef) { Material = "ASTMA992" };
            compound.AddCompoundElement(first);
            compound.AddCompoundElement(second);
            foreach (FilerObject o in new FilerObject[] { first, second, compound })
            {
                o.WriteToDb();
                _idsToDel.Push(o.GetObjectId());
            }
            return compound.GetObjectId();
        }
    }
}
