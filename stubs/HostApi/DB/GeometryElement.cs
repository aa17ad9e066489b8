// Stand-in for the host's GeometryElement: the geometry objects of an element.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> m_objects;

        internal GeometryElement(IEnumerable<GeometryObject> objects) { m_objects = new List<GeometryObject>(objects); }

        public IEnumerator<GeometryObject> GetEnumerator() => m_objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
