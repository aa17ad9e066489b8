using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcGloballyUniqueId = STRING(22) FIXED, a GUID in 22 base-64 digits: written as
    /// the bare value, and as IFCGLOBALLYUNIQUEID(value) where a select holds it.
    /// </summary>
    public class IfcGloballyUniqueId : STRING
    {
        public IfcGloballyUniqueId() { }
        public IfcGloballyUniqueId(string value) : base(value) { }
        public static implicit operator IfcGloballyUniqueId(string value) { return new IfcGloballyUniqueId(value); }

        // The 128 bits of a GUID, read as its 32 hex digits, go into 22 base-64 digits, most
        // significant first; the first digit holds only the top 2 bits.
        const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_$";

        public static IfcGloballyUniqueId NewGuid()
        {
            return ConvertToIfcGuid(Guid.NewGuid());
        }

        public static IfcGloballyUniqueId ConvertToIfcGuid(Guid guid)
        {
            string hex = guid.ToString("N");
            ulong hi = Convert.ToUInt64(hex.Substring(0, 16), 16), lo = Convert.ToUInt64(hex.Substring(16), 16);
            var text = new char[22];
            for (int i = 0; i < 22; i++)
            {
                int shift = (21 - i) * 6, digit = 0;
                for (int b = 5; b >= 0; b--)
                {
                    int k = shift + b;
                    ulong bit = k < 64 ? lo >> k : k < 128 ? hi >> (k - 64) : 0;
                    digit = digit * 2 + (int)(bit & 1);
                }
                text[i] = Digits[digit];
            }
            return new IfcGloballyUniqueId(new string(text));
        }

        /// <summary>The GUID a 22-character IFC id stands for; any other text throws FormatException.</summary>
        public static Guid ConvertToGuid(string ifcGuid)
        {
            if (ifcGuid == null || ifcGuid.Length != 22 || Digits.IndexOf(ifcGuid[0]) > 3)
                throw new FormatException("not an IFC GUID: " + ifcGuid);
            ulong hi = 0, lo = 0;
            foreach (char c in ifcGuid)
            {
                int digit = Digits.IndexOf(c);
                if (digit < 0) throw new FormatException("not an IFC GUID: " + ifcGuid);
                hi = hi << 6 | lo >> 58;
                lo = lo << 6 | (uint)digit;
            }
            return new Guid(hi.ToString("x16") + lo.ToString("x16"));
        }
    }
}
