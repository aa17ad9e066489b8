namespace RVT2LMV
{
    /// <summary>
    /// Placeholder type; the instance has no members.
    /// </summary>
    public class DummyStableIdProvider
    {
        public DummyStableIdProvider()
        {
        }
    }
}
