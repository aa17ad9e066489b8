// Stand-in for the host's Application: the shortest curve it accepts.

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public double ShortCurveTolerance => 0.00256;
    }
}
