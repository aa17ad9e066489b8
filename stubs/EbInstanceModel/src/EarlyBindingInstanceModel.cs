// Stand-in for the early-binding instance model library: the one model in memory that the schema
// objects are added to, written to and read from an ISO 10303-21 file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.SerializerTextP21;

namespace EbInstanceModel
{
    public static class EarlyBindingInstanceModel
    {
        static Dictionary<uint, P21Instance> instances = new Dictionary<uint, P21Instance>();
        static uint lastEin;

        /// <summary>
        /// Numbers the instance and every instance reachable from it through its explicit
        /// attributes, lists and select values; referenced instances get the lower numbers. An
        /// instance already in the model keeps its number.
        /// </summary>
        public static void Add(P21Instance instance)
        {
            if (instance == null || instance.IsDerived || Contains(instance)) return;
            var pending = new HashSet<P21Instance>();
            Number(instance, pending);
        }

        static bool Contains(P21Instance instance)
        {
            P21Instance known;
            return instances.TryGetValue(instance.EIN, out known) && ReferenceEquals(known, instance);
        }

        static void Number(P21Instance instance, HashSet<P21Instance> pending)
        {
            if (!pending.Add(instance)) return;
            foreach (var r in Attributes.References(instance))
                if (!Contains(r)) Number(r, pending);
            instance.EIN = ++lastEin;
            instances[instance.EIN] = instance;
        }

        public static void Reset()
        {
            instances = new Dictionary<uint, P21Instance>();
            lastEin = 0;
        }

        /// <summary>Writes the model with the current header; what the instances now point at is numbered first.</summary>
        public static void Write(string path)
        {
            foreach (var inst in instances.Values.ToList())
                foreach (var r in Attributes.References(inst))
                    Add(r);
            using (var p21File = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                p21File.NewLine = "\n";
                p21File.Write("ISO-10303-21;\nHEADER;\n");
                HeaderSection.Write(p21File);
                p21File.Write("ENDSEC;\nDATA;\n");
                foreach (var inst in instances.Values.OrderBy(i => i.EIN))
                {
                    p21File.Write("#" + inst.EIN + "=");
                    inst.WriteToP21(p21File);
                    p21File.Write(";\n");
                }
                p21File.Write("ENDSEC;\nEND-ISO-10303-21;\n");
            }
        }

        /// <summary>
        /// Replaces the model and the header with the content of the file. A file that does not
        /// parse, names an entity its schema lacks or holds a wrong value throws
        /// InvalidDataException and leaves the model as it was.
        /// </summary>
        public static void Read(string path)
        {
            var file = P21Parser.Parse(File.ReadAllText(path));
            var header = HeaderSection.Parse(file.Header);
            string schema = ((FILE_SCHEMA)header[2]).SCHEMA_IDENTIFIERS[0];
            string registered = Enum.GetNames(typeof(SchemaModel.RegisteredSchema))
                .FirstOrDefault(n => string.Equals(n, schema, StringComparison.OrdinalIgnoreCase));
            if (registered == null)
                throw new InvalidDataException("schema " + schema + " is not registered");
            var read = ModelReader.Build(file, registered);
            HeaderSection.Set(header);
            instances = read;
            lastEin = read.Count == 0 ? 0 : read.Keys.Max();
        }

        /// <summary>The instances of exactly that class (not its subclasses), the name in any case.</summary>
        public static IDictionary<uint, P21Instance> GetDataByType(string typeName)
        {
            return instances.Where(i => string.Equals(i.Value.GetType().Name, typeName, StringComparison.OrdinalIgnoreCase))
                .OrderBy(i => i.Key).ToDictionary(i => i.Key, i => i.Value);
        }

        /// <summary>The instances that point at instance number ein through their explicit attributes.</summary>
        public static IDictionary<uint, P21Instance> GetReferencedEntities(uint ein)
        {
            return instances.Where(i => Attributes.References(i.Value).Any(r => r.EIN == ein && Contains(r)))
                .OrderBy(i => i.Key).ToDictionary(i => i.Key, i => i.Value);
        }
    }
}
