// Stand-in for the host's PickBoxStyle.
namespace Autodesk.Revit.UI.Selection
{
    public enum PickBoxStyle { Crossing, Enclosing, Directional }
}
