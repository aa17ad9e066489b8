// Stand-in for the host's DirectShapeOptions.
using System;

namespace Autodesk.Revit.DB
{
    public class DirectShapeOptions : IDisposable
    {
        public bool AllowsChangeTypeId { get; set; } = true;
        public bool AllowsCopy { get; set; } = true;
        public bool AllowsLock { get; set; } = true;
        public bool AllowsMove { get; set; } = true;
        public bool AllowsTagAlongCurve { get; set; }
        public PresentationTypeInternal PresentationType { get; set; }
        internal DirectShapeOptions Copy() => (DirectShapeOptions)MemberwiseClone();
        public void Dispose() { }
    }
}
