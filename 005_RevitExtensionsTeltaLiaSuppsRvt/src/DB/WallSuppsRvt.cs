/*
 * Adds geometry queries to a wrapped Wall, resolving references through the stored Document:
 * whether the wall has an edited elevation profile, and the edge curves of one side face.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.IFC;

namespace RevitExtensionsTeltaLia.SuppsRvt.DB
{
    public class WallSuppsRvt : BaseSuppsRvt<Wall>
    {
        public WallSuppsRvt(Wall wall, Document document) : base(wall, document)
        {
        }

        public bool HasModifiedProfile
        {
            get
            {
                return ExporterIFCUtils.HasElevationProfile(Element);
            }
        }

        /// <summary>
        /// Uses only the first side-face reference for the chosen layer side, resolves it to a
        /// Face, and flattens all of that face's edge loops into one list. It returns an empty list
        /// when no reference or no Face is found.
        /// </summary>
        public IReadOnlyList<Curve> GetSideCurves(ShellLayerType layerType)
        {
            var sideFace = HostObjectUtils
                .GetSideFaces(Element, layerType)
                .FirstOrDefault();
            if (sideFace != null)
            {
                var surface = Document
                    .GetElement(sideFace)?
                    .GetGeometryObjectFromReference(sideFace) as Face;
                if (surface != null)
                {
                    return surface.GetEdgesAsCurveLoops().ToList().SelectMany(curveLoop => curveLoop).ToList();
                }
            }

            return new List<Curve>();
        }
    }
}
