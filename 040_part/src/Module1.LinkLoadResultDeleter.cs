internal unsafe partial class Module1
{
    internal static void* DeleteLinkLoadResult(LinkLoadResult* h, uint flags)
    {
        DestroyLinkLoadResult(h);
        switch (flags & 1)
        {
        case 0:
            break;
        default:
            // Once bit 0 asks for freeing, bit 2 chooses the route. For example, flags 1 goes to
            // ReleaseLinkLoadResultMemory, and flags 5 goes to delete with 256.
            if ((flags & 4) == 0)
            {
                ReleaseLinkLoadResultMemory((void*)h);
                break;
            }
            delete((void*)h, 256ul);
            break;
        }
        return h;
    }
};
