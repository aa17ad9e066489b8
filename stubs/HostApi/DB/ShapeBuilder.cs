// Stand-in for the host's ShapeBuilder.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class ShapeBuilder : IDisposable
    {
        internal readonly List<GeometryObject> m_shape = new List<GeometryObject>();
        internal List<GeometryObject> GetShape() => m_shape.ToList();
        /// <summary>
        /// Empty; Revit's frees its native object.
        /// </summary>
        public void Dispose() { }
    }
}
