// Stand-in for the host's curve kinds other than lines and arcs. The node libraries only tell them
// apart from lines and arcs (and turn them down); the stand-in makes none of them.
namespace Autodesk.Revit.DB
{
    public abstract class Ellipse : Curve { }

    public abstract class NurbSpline : Curve { }

    public abstract class HermiteSpline : Curve { }

    public abstract class CylindricalHelix : Curve { }
}
