using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FontLibrary
{

    /// <summary>
    /// Holds the Unicode ranges a font supports, read once from GDI when the object is built; later
    /// changes to the font are not seen.
    /// </summary>
    public class FontGlyphSet
    {
        // HGDI_ERROR is ((HANDLE) -1L)
        static readonly IntPtr HGDI_ERROR = new IntPtr(-1);

        // GetFontUnicodeRanges needs the results to be DWORD aligned
        // This is trivially satisfied by the fields of GLYPHSET, but be
        // mindful if this is to be rewritten in unsafe code

        uint flags;
        uint codePointCount;
        BitArray lookupTable = null;
        FontRange[] ranges;
        uint size;

        const int ushortSize = 2;
        const int uintSize = 4;

        const uint GS_8BIT_INDICES = 1;

        /// <summary>
        /// Retrieves the Unicode ranges supported by the font selected into hdc.
        /// With a null lpgs, returns the size in bytes of the GLYPHSET structure needed.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern uint GetFontUnicodeRanges(IntPtr hdc, IntPtr lpgs);

        [DllImport("gdi32.dll")]
        static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Reads the Unicode ranges supported by the given font.
        /// </summary>
        /// <param name="font"></param>
        public FontGlyphSet(Font font)
        {
            IntPtr glyphSetPtr = IntPtr.Zero;
            // Starting from HGDI_ERROR tells the finally block whether a font was selected and the
            // previous one must be put back.
            IntPtr ret = HGDI_ERROR;
            IntPtr hdc = IntPtr.Zero;
            IntPtr hFont = IntPtr.Zero;
            Graphics graphicsScreen = null;

            try
            {
                // A screen device context is used only as somewhere to select the font so GDI can
                // report its ranges.
                graphicsScreen = Graphics.FromHwnd(IntPtr.Zero);
                hdc = graphicsScreen.GetHdc();

                {
                    hFont = font.ToHfont();
                    ret = SelectObject(hdc, hFont);
                    if (ret == HGDI_ERROR)
                        throw new Exception("Unexpected failure of SelectObject.");
                }

                // Call with null pointer to find out how much space is needed
                    size = GetFontUnicodeRanges(hdc, IntPtr.Zero);
                    // The first call with a null buffer returns the size GDI needs, so zero means
                    // the query itself failed.
                    if (size == 0)
                        throw new Exception("Unexpected failure of GetFontUnicodeRanges.");
                // allocate that amount of memory
                glyphSetPtr = Marshal.AllocHGlobal((int)size);
                // call again to actually get data
                if (GetFontUnicodeRanges(hdc, glyphSetPtr) == 0)
                    throw new Exception("Unexpected failure of GetFontUnicodeRanges.");

                // copy the fixed-size fields
                int offset = uintSize /*0 offset after size*/;
                // Fields are read from fixed offsets: size at 0, flags at 4, code point count at
                // 8, range count at 12, then the pairs start at 16.
                flags = (uint)Marshal.ReadInt32(glyphSetPtr, offset);
                offset += uintSize;
                codePointCount = (uint)Marshal.ReadInt32(glyphSetPtr, offset);
                offset += uintSize;
                uint rangeCount = (uint)Marshal.ReadInt32(glyphSetPtr, offset);
                offset += uintSize;

                // copy the variable-length tail part
                ranges = new FontRange[rangeCount];
                for (uint f = 0; f < rangeCount; ++f)
                {
                    // Each range is a pair of 16-bit values, the first code point and the count,
                    // so every pair moves the offset on by 4 bytes.
                    ushort first = (ushort)Marshal.ReadInt16(glyphSetPtr, offset);
                    offset += Marshal.SizeOf(typeof(ushort));
                    ushort count = (ushort)Marshal.ReadInt16(glyphSetPtr, offset);
                    offset += Marshal.SizeOf(typeof(ushort));

                    ranges[f] = new FontRange(first, count);
                }
            }
            finally
            {
                // Steps are undone in reverse order: free the buffer, restore the old font, then
                // release the DC before disposing the Graphics.
                if (glyphSetPtr != IntPtr.Zero)
                    Marshal.FreeHGlobal(glyphSetPtr);
                if (ret != HGDI_ERROR)
                    SelectObject(hdc, ret);
                if (hFont != IntPtr.Zero)
                    DeleteObject(hFont);
                if (graphicsScreen != null)
                {
                    if (hdc != IntPtr.Zero)
                        graphicsScreen.ReleaseHdc(hdc);
                    graphicsScreen.Dispose();
                }
            }
        }

        /// <summary>
        /// Number of code-points, which may be less than Size if Size includes
        /// handling for indexed peculiarities (i.e. GS_8BIT_INDICES).
        /// </summary>
        public uint CodePointCount
        {
            get
            {
                return codePointCount;
            }
        }

        /// <summary>
        /// Retrieves flags describing the preferential ordering of chars within the font.
        /// </summary>
        public uint Flags
        {
            get
            {
                return flags;
            }
        }

        /// <summary>
        /// Returns 'true' if GS_8BIT_INDICES is set as part of the Flags.  If so, the minimum
        /// and maximum code points in the ranges are both less than 256 and the ranges
        /// are not in the normal intervals, for example: { 0x1F, 2 }, { 0x7F, 2 }.
        /// </summary>
        public bool Is8BitIndices
        {
            get
            {
                return ((Flags & GS_8BIT_INDICES) != 0);
            }
        }

        public bool IsFastContains
        {
            get
            {
                return lookupTable != null;
            }

            set
            {
                // Setting the current state again does nothing, so an existing table is never
                // rebuilt.
                if (value == (lookupTable != null))
                    return;

                // "dumb" versus cached
                if (value == false)
                {
                    lookupTable = null;
                    return;
                }

                // "dumb" to "cached"
                if (ranges == null)
                    return;

                // 65,536 bits is not out of line with, for example, 
                // common implementation of Unicode casing
                lookupTable = new BitArray(65536);
                // End is exclusive; for a range of first 0x41 and count 26, bits 0x41 to 0x5A are
                // set.
                foreach (FontRange range in ranges)
                {
                    int end = (int)range.End;
                    for (int f = range.First; f < end; ++f)
                        lookupTable[f] = true;
                }
            }
        }
        //
        /// <summary>
        /// Count of disjoint source character-ranges in glyph-set.
        /// </summary>
        public uint RangeCount
        {
            get
            {
                if (ranges != null)
                    return (uint)ranges.Length;
                return 0;
            }
        }

        /// <summary>
        /// Disjoint source character-ranges in glyph-set.
        /// </summary>
        public FontRange[] Ranges
        {
            get
            {
                return ranges;
            }
        }

        /// <summary>
        /// Size in bytes of the glyph-set structure.
        /// </summary>
        public uint Size
        {
            get
            {
                return size;
            }
        }

        /// <summary>
        /// Report if charValue is contained within the source
        /// character-ranges of the glyph-set.
        /// </summary>
        public bool Contains(char charValue)
        {
            // The table gives one index per char, so a lookup replaces a scan over every range.
            if (lookupTable != null)
                return lookupTable[charValue];    // fast

            // Without the table the search is linear in the number of ranges.
            if (ranges != null)
            {
                ushort ch = (ushort)charValue;
                foreach (FontRange range in ranges)
                {
                    if (range.Contains(ch))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Remove all characters from the from the input string,
        /// producing a string containing only those characters
        /// for which Contains(char) returns true.
        /// </summary>
        public string RemoveAbsent(string inText)
        {
            int inLength = inText.Length;
            char[] newText = new char[inLength];

            int count = 0;
            for (int i = 0; i < inLength; ++i)
            {
                char inChar = inText[i];
                if (Contains(inChar))
                    newText[count++] = inChar;
            }

            // Only the first count slots were filled; the rest of the buffer is left out.
            return new string(newText, 0, count);
        }

        /// <summary>
        /// Remove all characters from the input array,
        /// storing those characters for which the Contains(char)
        /// method returns true to the output array.
        /// 
        /// The inStart and inLength parameters respectively specify
        /// where the scanning of the inText array is to begin
        /// and the number of the input characters to scan.
        /// 
        /// The outStart parameter specifies the offset in the
        /// outText array where the first character is place.
        /// 
        /// The method returns the number of characters added to the
        /// character array outText.
        /// 
        /// Note that the same array object may be passed as both the
        /// inText and outText parameter values.
        /// </summary>
        public int RemoveAbsent(char[] inText, int inStart, int inLength,
            char[] outText, int outStart)
        {
            int outIndex = outStart;
            // A negative inStart is treated as 0, but inLength is not shortened, so inStart plus
            // inLength must stay inside inText.
            int start = Math.Max(inStart, 0);

            // Reading runs ahead of or level with writing, so inText and outText may be the same
            // array when outStart is not past inStart.
            for (int offset = 0; offset < inLength; ++offset)
            {
                char inChar = inText[start + offset];
                if (Contains(inChar))
                    outText[outIndex++] = inChar;
            }

            // This is the number written, not the end index in outText.
            return outIndex - outStart;
        }

        /// <summary>
        /// Replace all characters that do not belong to the glyphset
        /// with an alternative character. Low surrogates are dropped.
        /// </summary>
        public string ReplaceAbsent(string inText, char replacement)
        {
            int inLength = inText.Length;
            char[] outText = new char[inLength];

            int outStart = 0;
            for (int inStart = 0; inStart < inLength; ++inStart)
            {
                char inChar = inText[inStart];
                // A low surrogate is dropped; its high surrogate is not in any 16-bit range, so
                // the pair becomes one replacement char.
                if (!(inChar >= 0xDC00 && inChar <= 0xDFFF))
                {
                    if (!Contains(inChar))
                        inChar = replacement;
                    outText[outStart++] = inChar;
                }
            }

            return new string(outText, 0, outStart);
        }

        /// <summary>
        /// Replace all characters in an array that do not belong to the
        /// glyphset with an alternative character. Low surrogates are dropped.
        /// 
        /// The inStart and inLength parameters respectively specify
        /// where the scanning of the inText array is to begin
        /// and the number of the input characters to scan.
        /// 
        /// The outStart parameter specifies the offset in the
        /// outText array where the first character is place.
        /// 
        /// The method returns the number of characters added to the
        /// character array outText.
        /// 
        /// Note that the same array object may be passed as both the
        /// inText and outText parameter values. 
        /// </summary>
        public int ReplaceAbsent(char[] inText, int inStart, int inLength,
            char[] outText, int outStart, char replacement)
        {
            int outIndex = outStart;
            int start = Math.Max(inStart, 0);

            // As in RemoveAbsent, the in-place case works because each input char gives at most
            // one output char.
            for (int offset = 0; offset < inLength; ++offset)
            {
                char inChar = inText[start + offset];
                if (!(inChar >= 0xDC00 && inChar <= 0xDFFF))
                {
                    if (!Contains(inChar))
                        inChar = replacement;
                    outText[outIndex++] = inChar;
                }
            }

            return outIndex - outStart;
        }
    }
}
