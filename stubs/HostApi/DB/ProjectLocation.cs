// Stand-in for the host's ProjectLocation: the shared-site placement of the project (the Double
// parameters "EastWest", "NorthSouth", "Elevation" and "Angle").
using System;

namespace Autodesk.Revit.DB
{
    public class ProjectLocation : Element
    {
        protected ProjectLocation() { }

        public Transform GetTransform()
        {
            double P(string name) => LookupParameter(name)?.AsDouble() ?? 0.0;
            var rotation = Transform.CreateRotation(XYZ.BasisZ, P("Angle"));
            rotation.Origin = new XYZ(P("EastWest"), P("NorthSouth"), P("Elevation"));
            return rotation;
        }
    }
}
