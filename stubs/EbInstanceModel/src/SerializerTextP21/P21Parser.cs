// Stand-in for the early-binding instance model library: the ISO 10303-21 text reader.
// It turns a file into its header records and its data records with their parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace EbInstanceModel.SerializerTextP21
{
    public enum ParameterKind { Unset, Derived, Reference, String, Integer, Real, Enumeration, Binary, List, Typed }

    /// <summary>One parameter of a record: Text holds the string, number, enumeration name or type name.</summary>
    public class Parameter
    {
        public ParameterKind Kind;
        public string Text;
        public uint Reference;
        public List<Parameter> Items;
    }

    public class Record
    {
        public uint Number;
        public string Name;
        public List<Parameter> Parameters;
        public int Line;
    }

    public class P21File
    {
        public List<Record> Header = new List<Record>();
        public List<Record> Data = new List<Record>();
    }

    public class P21Parser
    {
        readonly string text;
        int pos;
        int line = 1;

        P21Parser(string text) { this.text = text; }

        public static P21File Parse(string text)
        {
            return new P21Parser(text).File();
        }

        InvalidDataException Error(string message)
        {
            return new InvalidDataException("P21 line " + line + ": " + message);
        }

        P21File File()
        {
            var file = new P21File();
            Keyword("ISO-10303-21"); Expect(';');
            Keyword("HEADER"); Expect(';');
            while (PeekKeyword() != "ENDSEC")
            {
                var r = new Record { Line = line, Name = Word() };
                r.Parameters = ParameterList();
                Expect(';');
                file.Header.Add(r);
            }
            Keyword("ENDSEC"); Expect(';');
            // Only one DATA section, with no parameter list, is read here; ISO 10303-21 also
            // allows several DATA sections, each of which may give its name and schema in
            // parentheses after the DATA keyword.
            Keyword("DATA"); Expect(';');
            var numbers = new HashSet<uint>();
            while (Peek() == '#')
            {
                var r = new Record { Line = line };
                pos++;
                r.Number = Number();
                if (!numbers.Add(r.Number)) throw Error("#" + r.Number + " is defined twice");
                Expect('=');
                // Complex entity instances, written #n=(A(...)B(...)); in ISO 10303-21, are
                // rejected here rather than read.
                if (Peek() == '(') throw Error("#" + r.Number + ": complex entity instances are not supported");
                r.Name = Word();
                r.Parameters = ParameterList();
                Expect(';');
                file.Data.Add(r);
            }
            Keyword("ENDSEC"); Expect(';');
            Keyword("END-ISO-10303-21"); Expect(';');
            if (Peek() != '\0') throw Error("text after END-ISO-10303-21");
            return file;
        }

        List<Parameter> ParameterList()
        {
            Expect('(');
            var list = new List<Parameter>();
            if (Peek() == ')') { pos++; return list; }
            while (true)
            {
                list.Add(Param());
                char c = Peek();
                pos++;
                if (c == ')') return list;
                if (c != ',') throw Error("',' or ')' expected, found '" + c + "'");
            }
        }

        Parameter Param()
        {
            char c = Peek();
            switch (c)
            {
                case '$': pos++; return new Parameter { Kind = ParameterKind.Unset };
                case '*': pos++; return new Parameter { Kind = ParameterKind.Derived };
                case '#': pos++; return new Parameter { Kind = ParameterKind.Reference, Reference = Number() };
                case '\'': return new Parameter { Kind = ParameterKind.String, Text = StringLiteral() };
                case '(': return new Parameter { Kind = ParameterKind.List, Items = ParameterList() };
                case '.':
                    {
                        int end = text.IndexOf('.', pos + 1);
                        if (end < 0) throw Error("unterminated enumeration");
                        string name = text.Substring(pos + 1, end - pos - 1);
                        if (name.Length == 0 || !IsWordChar(name[0])) throw Error("bad enumeration '" + name + "'");
                        pos = end + 1;
                        return new Parameter { Kind = ParameterKind.Enumeration, Text = name };
                    }
                case '"':
                    {
                        int end = text.IndexOf('"', pos + 1);
                        if (end < 0) throw Error("unterminated binary");
                        string hex = text.Substring(pos + 1, end - pos - 1);
                        pos = end + 1;
                        return new Parameter { Kind = ParameterKind.Binary, Text = hex };
                    }
            }
            if (c == '-' || c == '+' || char.IsDigit(c))
            {
                int start = pos;
                pos++;
                while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.' || text[pos] == 'E' || text[pos] == 'e'
                    || (text[pos] == '-' || text[pos] == '+') && (text[pos - 1] == 'E' || text[pos - 1] == 'e'))) pos++;
                string num = text.Substring(start, pos - start);
                bool real = num.IndexOfAny(new[] { '.', 'E', 'e' }) >= 0;
                double d; long l;
                if (real ? !double.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                         : !long.TryParse(num, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l))
                    throw Error("bad number '" + num + "'");
                return new Parameter { Kind = real ? ParameterKind.Real : ParameterKind.Integer, Text = num };
            }
            if (IsWordChar(c))
            {
                string name = Word();
                Expect('(');
                var inner = Param();
                Expect(')');
                return new Parameter { Kind = ParameterKind.Typed, Text = name, Items = new List<Parameter> { inner } };
            }
            throw Error(c == '\0' ? "unexpected end of file" : "unexpected '" + c + "'");
        }

        string StringLiteral()
        {
            var sb = new StringBuilder();
            pos++;
            while (true)
            {
                if (pos >= text.Length) throw Error("unterminated string");
                char c = text[pos++];
                if (c == '\'')
                {
                    if (pos < text.Length && text[pos] == '\'') { sb.Append('\''); pos++; continue; }
                    return sb.ToString();
                }
                if (c == '\n') line++;
                if (c != '\\') { if (c != '\r' && c != '\n') sb.Append(c); continue; }
                // Alphabet directives (\P?\) are skipped below, so \S\c always decodes as ISO
                // 8859-1, the character code of c plus 128; in ISO 10303-21, \S\c takes its
                // character from the part of ISO 8859 that the last \P?\ selected.
                if (Starts("\\")) { sb.Append('\\'); pos++; }
                else if (Starts("X2\\") || Starts("X4\\"))
                {
                    int width = text[pos + 1] == '2' ? 4 : 8;
                    pos += 3;
                    while (!Starts("\\X0\\"))
                    {
                        if (pos + width > text.Length) throw Error("unterminated \\X2\\ or \\X4\\ in string");
                        sb.Append(char.ConvertFromUtf32(Hex(text.Substring(pos, width))));
                        pos += width;
                    }
                    pos += 4;
                }
                else if (Starts("X\\")) { sb.Append((char)Hex(text.Substring(pos + 2, 2))); pos += 4; }
                else if (Starts("S\\")) { sb.Append((char)(text[pos + 2] + 128)); pos += 3; }
                else if (pos + 2 < text.Length && text[pos] == 'P' && text[pos + 2] == '\\') pos += 3;
                else throw Error("bad escape in string");
            }
        }

        int Hex(string digits)
        {
            int v;
            if (!int.TryParse(digits, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v)) throw Error("bad hex '" + digits + "'");
            return v;
        }

        bool Starts(string s)
        {
            return string.CompareOrdinal(text, pos, s, 0, s.Length) == 0;
        }

        static bool IsWordChar(char c)
        {
            return char.IsLetter(c) || c == '_';
        }

        uint Number()
        {
            int start = pos;
            while (pos < text.Length && char.IsDigit(text[pos])) pos++;
            uint n;
            if (!uint.TryParse(text.Substring(start, pos - start), NumberStyles.None, CultureInfo.InvariantCulture, out n) || n == 0)
                throw Error("instance number expected");
            return n;
        }

        string Word()
        {
            Skip();
            // A name has to start with a letter or underscore, so a user-defined keyword, which
            // starts with '!' in ISO 10303-21, throws here.
            if (pos >= text.Length || !IsWordChar(text[pos])) throw Error("name expected");
            int start = pos;
            while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '-')) pos++;
            return text.Substring(start, pos - start).ToUpperInvariant();
        }

        string PeekKeyword()
        {
            int save = pos, saveLine = line;
            string w = Peek() == '\0' ? "" : Word();
            pos = save; line = saveLine;
            return w;
        }

        void Keyword(string word)
        {
            if (Word() != word) throw Error(word + " expected");
        }

        void Expect(char c)
        {
            if (Peek() != c) throw Error("'" + c + "' expected");
            pos++;
        }

        /// <summary>Skips blanks and comments and gives the next character, '\0' at the end.</summary>
        char Peek()
        {
            Skip();
            return pos < text.Length ? text[pos] : '\0';
        }

        void Skip()
        {
            while (pos < text.Length)
            {
                char c = text[pos];
                if (c == '\n') { line++; pos++; }
                else if (char.IsWhiteSpace(c)) pos++;
                else if (Starts("/*"))
                {
                    int end = text.IndexOf("*/", pos + 2, StringComparison.Ordinal);
                    if (end < 0) throw Error("unterminated comment");
                    for (int i = pos; i < end; i++) if (text[i] == '\n') line++;
                    pos = end + 2;
                }
                else break;
            }
        }
    }
}
