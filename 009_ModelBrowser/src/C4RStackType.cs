/*
 * Enumerates the deployment stacks, each with a fixed integer value.
 */
namespace ModelBrowser
{
    public enum C4RStackType
    {
        dev = 0,
        stg = 1,
        prod = 2,
        local = 3
    }
}
