/*
 * Holds one half-open range of 16-bit code points, keeping the exclusive end as a uint so a range
 * ending at 0xFFFF doesn't wrap.
 */
namespace FontLibrary
{
    public class FontRange
    {
        ushort first;
        uint end;

        public FontRange(ushort first, ushort count)
        {
            this.first = first;
            // Example: first 0xFFF0 with count 0x10 gives end 0x10000, which fits in a uint.
            this.end = (uint)((uint)first + (uint)count);
        }

        public ushort Count
        {
            get
            {
                return (ushort)(end - first);
            }
        }

        public uint End
        {
            get
            {
                return end;
            }
        }

        public ushort First
        {
            get
            {
                return first;
            }
        }

        public ushort Last
        {
            get
            {
                return (ushort)(end - 1);
            }
        }

        public bool Contains(ushort codePoint)
        {
            // End is exclusive, so first 0x20 with count 3 contains 0x20 to 0x22.
            return codePoint >= first && codePoint < end;
        }
    }
}
