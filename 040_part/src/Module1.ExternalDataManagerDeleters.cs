internal unsafe partial class Module1
{
    /// <summary>
    /// Destroys the command at h, then frees the memory only if bit 0 of flags is set. For example,
    /// flags 1 frees it, while flags 0 or 2 only destroys it. h is returned either way, and after a
    /// free it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeleteExternalDataManagerCommand(ExternalDataManagerCommand* h, uint flags)
    {
        DestroyExternalDataManagerCommand(h);
        switch (flags & 1)
        {
        case 0:
            break;
        default:
            delete((void*)h, 56ul);
            break;
        }
        return h;
    }
};
internal unsafe partial class Module1
{
    /// <summary>
    /// Same pattern for ExternalDataManagerUtils, with 16 as the size argument to delete when bit 0
    /// is set.
    /// </summary>
    internal static unsafe void* DeleteExternalDataManagerUtils(ExternalDataManagerUtils* h, uint flags)
    {
        DestroyExternalDataManagerUtils(h);
        switch (flags & 1)
        {
        case 0:
            break;
        default:
            delete((void*)h, 16ul);
            break;
        }
        return h;
    }
};
