// Stand-in for the host's Part.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Part : Element
    {
        internal Part() { }

        public ICollection<LinkElementId> GetSourceElementIds() => m_sources.ToList();
        internal readonly List<LinkElementId> m_sources = new List<LinkElementId>();
    }
}
