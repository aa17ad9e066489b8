internal unsafe partial class Module1
{
    internal static void* DeleteLeader(Leader* h, uint flags)
    {
        DestroyLeader(h);
        switch (flags & 1)
        {
        case 0:
            break;
        default:
            // Bit 2 chooses how the memory is released. For example, flags 1 calls
            // ReleaseLeaderMemory, flags 5 calls delete with 144, and flags 0 or 4 only destroy
            // the object.
            if ((flags & 4) == 0)
            {
                ReleaseLeaderMemory((void*)h);
                break;
            }
            delete((void*)h, 144ul);
            break;
        }
        return h;
    }
};
