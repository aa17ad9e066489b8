// Stand-in for the host's Solid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Solid : GeometryObject
    {
        internal Solid(IEnumerable<Face> faces, double volume) { Faces = new FaceArray(faces); Volume = volume; }

        public FaceArray Faces { get; }
        /// <summary>
        /// Shared edges repeat; Revit's lists each edge once.
        /// </summary>
        public EdgeArray Edges => new EdgeArray(Faces.SelectMany(f => f.EdgeLoops));
        public double Volume { get; }
        public double SurfaceArea => Faces.Sum(f => f.Area);
    }
}
