namespace Autodesk.Precast.UI.Config
{
    /// <summary>The lifters page of a slab product: the lifters control, on a slab's node.</summary>
    public class ItUserControlLiftersSlab : ItUserControlLifters
    {
    }
}
