internal unsafe partial class Module1
{
    /// <summary>
    /// Destroys the ImageTypeOptions at h and, when bit 0 of flags is set, frees it through delete
    /// with 136 as the size argument. With flags 0 the memory stays allocated. h is returned in
    /// both cases.
    /// </summary>
    internal static void* DeleteImageTypeOptions(ImageTypeOptions* h, uint flags)
    {
        DestroyImageTypeOptions(h);
        switch (flags & 1)
        {
        case 0:
            break;
        default:
            delete((void*)h, 136ul);
            break;
        }
        return h;
    }
    /// <summary>
    /// Forwards to the base destroyer by casting the holder to std.ValueHolderBase*; nothing else
    /// is torn down here.
    /// </summary>
    internal static void DestroyValueHolder(std.ValueHolder* h)
    {
        DestroyValueHolderBase((std.ValueHolderBase*)h);
    }
    /// <summary>
    /// Zeroes only the first 8 bytes at h (one 64-bit value) and returns h. The eight functions
    /// below do the same for their own slot types.
    /// </summary>
    internal static FirstPointerSlot* InitializeFirstPointerSlot(FirstPointerSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    internal static SecondPointerSlot* InitializeSecondPointerSlot(SecondPointerSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    internal static ThirdPointerSlot* InitializeThirdPointerSlot(ThirdPointerSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    internal static FourthPointerSlot* InitializeFourthPointerSlot(FourthPointerSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    internal static FifthPointerSlot* InitializeFifthPointerSlot(FifthPointerSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    internal static SixthPointerSlot* InitializeSixthPointerSlot(SixthPointerSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    internal static SeventhPointerSlot* InitializeSeventhPointerSlot(SeventhPointerSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    internal static EighthPointerSlot* InitializeEighthPointerSlot(EighthPointerSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
    internal static NinthPointerSlot* InitializeNinthPointerSlot(NinthPointerSlot* h)
    {
        *(long*)h = 0L;
        return h;
    }
};
