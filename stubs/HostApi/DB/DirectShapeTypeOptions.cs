// Stand-in for the host's DirectShapeTypeOptions.
using System;

namespace Autodesk.Revit.DB
{
    public class DirectShapeTypeOptions : IDisposable
    {
        public bool AllowDuplicateNames { get; set; } = true;
        public void Dispose() { }
    }
}
