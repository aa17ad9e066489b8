// Stand-in for the host's CustomFieldGraphics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CustomFieldGraphics : APIObject
    {
        private readonly List<GeometryObject> m_graphics = new List<GeometryObject>();
        public bool Varies { get; set; }
        public void AddComputedGraphics(IList<GeometryObject> graphics) => m_graphics.AddRange(graphics);
        public IList<GeometryObject> GetComputedGraphics() => m_graphics.ToList();
    }
}
