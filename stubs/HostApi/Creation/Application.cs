// Stand-in for the host's Application.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public class Application
    {
        internal Application() { }

        public ProjectPosition NewProjectPosition(double eastWest, double northSouth, double elevation, double angle) =>
            new ProjectPosition(eastWest, northSouth, elevation, angle);
    }
}
