// Stand-in for the early-binding instance model library: the EXPRESS simple types and the
// base of the schema enumerations, each writing its own ISO 10303-21 form.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace EbInstanceModel
{
    public class STRING : P21Base
    {
        public string Value;
        public STRING() { }
        public STRING(string value) { Value = value; }
        public static implicit operator STRING(string value) { return new STRING(value); }
        public static implicit operator string(STRING value) { return value == null ? null : value.Value; }
        public override string ToString() { return Value; }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(Encode(Value));
        }

        /// <summary>Quotes the text; quote and backslash are doubled, anything outside printable ASCII goes as \X2\hhhh\X0\.</summary>
        public static string Encode(string text)
        {
            var sb = new StringBuilder("'");
            if (text != null)
            {
                for (int i = 0; i < text.Length; i++)
                {
                    char c = text[i];
                    if (c >= 0x20 && c <= 0x7E)
                    {
                        if (c == '\'' || c == '\\') sb.Append(c);
                        sb.Append(c);
                        continue;
                    }
                    sb.Append("\\X2\\");
                    for (; i < text.Length && (text[i] < 0x20 || text[i] > 0x7E); i++)
                        sb.Append(((int)text[i]).ToString("X4"));
                    i--;
                    sb.Append("\\X0\\");
                }
            }
            return sb.Append('\'').ToString();
        }
    }

    public class REAL : P21Base
    {
        public double Value;
        public REAL() { }
        public REAL(double value) { Value = value; }
        public static implicit operator REAL(double value) { return new REAL(value); }
        public static implicit operator double(REAL value) { return value.Value; }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(Format(Value));
        }

        /// <summary>A P21 real always has a decimal point: 1 is written "1.", 1E-05 "1.E-05".</summary>
        public static string Format(double value)
        {
            string s = value.ToString("R", CultureInfo.InvariantCulture);
            if (s.IndexOf('.') >= 0 || double.IsNaN(value) || double.IsInfinity(value)) return s;
            int e = s.IndexOf('E');
            return e < 0 ? s + "." : s.Insert(e, ".");
        }
    }

    public class INTEGER : P21Base
    {
        public int Value;
        public INTEGER() { }
        public INTEGER(int value) { Value = value; }
        public static implicit operator INTEGER(int value) { return new INTEGER(value); }
        public static implicit operator int(INTEGER value) { return value.Value; }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(Value.ToString(CultureInfo.InvariantCulture));
        }
    }

    public class BOOLEAN : P21Base
    {
        public bool Value;
        public BOOLEAN() { }
        public BOOLEAN(bool value) { Value = value; }
        public static implicit operator BOOLEAN(bool value) { return new BOOLEAN(value); }
        public static implicit operator bool(BOOLEAN value) { return value.Value; }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(Value ? ".T." : ".F.");
        }
    }

    /// <summary>True, false or unknown; Value null is unknown.</summary>
    public class LOGICAL : P21Base
    {
        public bool? Value;
        public LOGICAL() { }
        public LOGICAL(bool? value) { Value = value; }
        public static LOGICAL dbFalse { get { return new LOGICAL(false); } }
        public static LOGICAL dbTrue { get { return new LOGICAL(true); } }
        public static LOGICAL dbUnknown { get { return new LOGICAL(null); } }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(Value == null ? ".U." : Value.Value ? ".T." : ".F.");
        }
    }

    /// <summary>Bytes written as a P21 binary: "0" (no unused bits) then two hex digits a byte, in double quotes.</summary>
    public class BINARY : P21Base
    {
        public byte[] Value;
        public BINARY() { }
        public BINARY(byte[] value) { Value = value; }

        public override void WriteToP21(StreamWriter p21File)
        {
            var sb = new StringBuilder("\"0");
            foreach (byte b in Value ?? new byte[0]) sb.Append(b.ToString("X2"));
            p21File.Write(sb.Append('"').ToString());
        }
    }

    /// <summary>
    /// Base of a schema enumeration: each value is a static instance of the subclass, written
    /// as .NAME. and found again by that name when a file is read.
    /// </summary>
    public abstract class ENUMERATION : P21Base
    {
        public string Value;
        protected ENUMERATION(string value) { Value = value; }
        public override string ToString() { return Value; }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write("." + Value + ".");
        }
    }
}
