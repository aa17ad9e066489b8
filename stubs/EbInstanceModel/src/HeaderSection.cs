// Stand-in for the early-binding instance model library: the HEADER section of a P21 file.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EbInstanceModel.SerializerTextP21;

namespace EbInstanceModel
{
    /// <summary>One record of the header section.</summary>
    public abstract class HeaderInstance
    {
        internal abstract void Write(StreamWriter p21File);
        internal abstract void Read(List<Parameter> parameters);

        internal static void WriteStrings(StreamWriter p21File, List<string> strings)
        {
            p21File.Write("(" + string.Join(",", (strings ?? new List<string>()).Select(STRING.Encode)) + ")");
        }

        internal static List<string> Strings(Parameter p)
        {
            if (p.Kind != ParameterKind.List || p.Items.Any(i => i.Kind != ParameterKind.String))
                throw new InvalidDataException("header: a list of strings expected");
            return p.Items.Select(i => i.Text).ToList();
        }

        internal static STRING Text(Parameter p)
        {
            if (p.Kind == ParameterKind.Unset) return new STRING();
            if (p.Kind != ParameterKind.String) throw new InvalidDataException("header: a string expected");
            return new STRING(p.Text);
        }

        internal static void Count(List<Parameter> parameters, int count, string name)
        {
            if (parameters.Count != count) throw new InvalidDataException(name + " needs " + count + " values, has " + parameters.Count);
        }
    }

    public class FILE_DESCRIPTION : HeaderInstance
    {
        public List<string> DESCRIPTION = new List<string>();
        public STRING IMPLEMENTATION_LEVEL = new STRING("2;1");

        internal override void Write(StreamWriter p21File)
        {
            p21File.Write("FILE_DESCRIPTION(");
            WriteStrings(p21File, DESCRIPTION);
            p21File.Write("," + STRING.Encode(IMPLEMENTATION_LEVEL.Value) + ");\n");
        }

        internal override void Read(List<Parameter> parameters)
        {
            Count(parameters, 2, "FILE_DESCRIPTION");
            DESCRIPTION = Strings(parameters[0]);
            IMPLEMENTATION_LEVEL = Text(parameters[1]);
        }
    }

    public class FILE_NAME : HeaderInstance
    {
        public STRING NAME = new STRING("");
        public STRING TIME_STAMP = new STRING("");
        public List<string> AUTHOR = new List<string> { "" };
        public List<string> ORGANIZATION = new List<string> { "" };
        public STRING PREPROCESSOR_VERSION = new STRING("EbInstanceModel");
        public STRING ORIGINATING_SYSTEM = new STRING("");
        public STRING AUTHORIZATION = new STRING("");

        internal override void Write(StreamWriter p21File)
        {
            p21File.Write("FILE_NAME(" + STRING.Encode(NAME.Value) + "," + STRING.Encode(TIME_STAMP.Value) + ",");
            WriteStrings(p21File, AUTHOR);
            p21File.Write(",");
            WriteStrings(p21File, ORGANIZATION);
            p21File.Write("," + STRING.Encode(PREPROCESSOR_VERSION.Value) + "," + STRING.Encode(ORIGINATING_SYSTEM.Value)
                + "," + STRING.Encode(AUTHORIZATION.Value) + ");\n");
        }

        internal override void Read(List<Parameter> parameters)
        {
            Count(parameters, 7, "FILE_NAME");
            NAME = Text(parameters[0]);
            TIME_STAMP = Text(parameters[1]);
            AUTHOR = Strings(parameters[2]);
            ORGANIZATION = Strings(parameters[3]);
            PREPROCESSOR_VERSION = Text(parameters[4]);
            ORIGINATING_SYSTEM = Text(parameters[5]);
            AUTHORIZATION = Text(parameters[6]);
        }
    }

    public class FILE_SCHEMA : HeaderInstance
    {
        public List<string> SCHEMA_IDENTIFIERS = new List<string> { SchemaModel.RegisteredSchema.IFC2X3.ToString() };

        internal override void Write(StreamWriter p21File)
        {
            p21File.Write("FILE_SCHEMA(");
            WriteStrings(p21File, SCHEMA_IDENTIFIERS);
            p21File.Write(");\n");
        }

        internal override void Read(List<Parameter> parameters)
        {
            Count(parameters, 1, "FILE_SCHEMA");
            SCHEMA_IDENTIFIERS = Strings(parameters[0]);
        }
    }

    /// <summary>The header written with the model and filled again when a file is read.</summary>
    public static class HeaderSection
    {
        internal static FILE_DESCRIPTION FileDescription = new FILE_DESCRIPTION();
        public static FILE_NAME FileName = new FILE_NAME();
        internal static FILE_SCHEMA FileSchema = new FILE_SCHEMA();

        public static List<HeaderInstance> HeaderInstances
        {
            get { return new List<HeaderInstance> { FileDescription, FileName, FileSchema }; }
        }

        /// <summary>
        /// Sets the three header records: the view description and implementation level
        /// ("level;conformance"), file name, author, time stamp, originating system,
        /// authorization and the schema.
        /// </summary>
        public static void SetHeader(string description, int implementationLevel, int conformanceLevel, string fileName, string author,
            string timeStamp, string originatingSystem, string authorization, string schema)
        {
            FileDescription = new FILE_DESCRIPTION
            {
                DESCRIPTION = new List<string> { description },
                IMPLEMENTATION_LEVEL = new STRING(implementationLevel + ";" + conformanceLevel)
            };
            FileName = new FILE_NAME
            {
                NAME = new STRING(fileName),
                TIME_STAMP = new STRING(timeStamp),
                AUTHOR = new List<string> { author },
                ORIGINATING_SYSTEM = new STRING(originatingSystem),
                AUTHORIZATION = new STRING(authorization)
            };
            FileSchema = new FILE_SCHEMA { SCHEMA_IDENTIFIERS = new List<string> { schema } };
        }

        internal static void Write(StreamWriter p21File)
        {
            foreach (var h in HeaderInstances) h.Write(p21File);
        }

        /// <summary>The header records of a file read (description, name, schema); other header records are skipped.</summary>
        internal static HeaderInstance[] Parse(List<Record> records)
        {
            var description = new FILE_DESCRIPTION();
            var name = new FILE_NAME();
            FILE_SCHEMA schema = null;
            foreach (var r in records)
            {
                if (r.Name == "FILE_DESCRIPTION") description.Read(r.Parameters);
                else if (r.Name == "FILE_NAME") name.Read(r.Parameters);
                else if (r.Name == "FILE_SCHEMA") (schema = new FILE_SCHEMA()).Read(r.Parameters);
            }
            if (schema == null || schema.SCHEMA_IDENTIFIERS.Count == 0) throw new InvalidDataException("the header has no FILE_SCHEMA");
            return new HeaderInstance[] { description, name, schema };
        }

        internal static void Set(HeaderInstance[] header)
        {
            FileDescription = (FILE_DESCRIPTION)header[0];
            FileName = (FILE_NAME)header[1];
            FileSchema = (FILE_SCHEMA)header[2];
        }
    }
}
