namespace IFCPlugin
{
    /// <summary>
    /// Currently has no members.
    /// </summary>
    internal class RelConnectsWithRealizingElementsIFC
    {
    }
}
