// Stand-in for the visual-programming host's interfaces library: what the host can draw in its preview.
namespace Autodesk.DesignScript.Interfaces
{
    public interface IGraphicItem
    {
    }
}
