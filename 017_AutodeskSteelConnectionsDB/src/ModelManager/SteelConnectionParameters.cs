using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.SteelConnectionsDB
{
    public enum SteelConnectionParametersType
    {
        JointParameters,
        DesignParameters
    }

    /// <summary>
    /// One named set of a connection's parameters.
    /// </summary>
    public class SteelConnectionParameters
    {
        public string HeaderName { get; set; }
        public MemoryFiler Filer { get; } = new MemoryFiler();
    }

    /// <summary>
    /// Keeps a connection's parameter sets on the connection element, one schema per set type, as
    /// a list of "name=value" entries, the value tagged by its type (i int, d double, s string).
    /// </summary>
    public static class SteelConnectionExtensibleStorage
    {
        public static Dictionary<SteelConnectionParametersType, string> SchemaMap { get; } = new Dictionary<SteelConnectionParametersType, string>
        {
            { SteelConnectionParametersType.JointParameters, "SteelConnectionJointParameters" },
            { SteelConnectionParametersType.DesignParameters, "SteelConnectionDesignParameters" },
        };

        private static readonly Dictionary<SteelConnectionParametersType, Guid> s_schemaIds = new Dictionary<SteelConnectionParametersType, Guid>
        {
            { SteelConnectionParametersType.JointParameters, new Guid("3E5F0D1A-6B2C-4A7E-9C41-2D8F6A0B1C01") },
            { SteelConnectionParametersType.DesignParameters, new Guid("3E5F0D1A-6B2C-4A7E-9C41-2D8F6A0B1C02") },
        };

        private static Schema GetSchema(SteelConnectionParametersType type)
        {
            Schema schema = Schema.Lookup(s_schemaIds[type]);
            if (schema == null)
            {
                var builder = new SchemaBuilder(s_schemaIds[type]);
                builder.SetSchemaName(SchemaMap[type]);
                builder.AddArrayField("Items", typeof(string));
                schema = builder.Finish();
            }
            return schema;
        }

        /// <summary>
        /// The set of the given type kept on the connection; null when it has none.
        /// </summary>
        public static SteelConnectionParameters ReadParameters(Document doc, StructuralConnectionHandler connection, SteelConnectionParametersType type)
        {
            Entity entity = connection.GetEntity(GetSchema(type));
            if (!entity.IsValid())
                return null;
            var parameters = new SteelConnectionParameters { HeaderName = SchemaMap[type] };
            foreach (string entry in entity.Get<IList<string>>("Items"))
            {
                int split = entry.IndexOf('=');
                string name = entry.Substring(0, split), value = entry.Substring(split + 2);
                switch (entry[split + 1])
                {
                    case 'i': parameters.Filer.WriteItem(int.Parse(value, CultureInfo.InvariantCulture), name); break;
                    case 'd': parameters.Filer.WriteItem(double.Parse(value, CultureInfo.InvariantCulture), name); break;
                    default: parameters.Filer.WriteItem(value, name); break;
                }
            }
            return parameters;
        }

        /// <summary>
        /// Stores the int, double and string items of the filer as the set of the given type.
        /// </summary>
        public static void WriteParameters(Document doc, StructuralConnectionHandler connection, SteelConnectionParametersType type, IFiler filer)
        {
            var items = new List<string>();
            foreach (var item in filer.GetItems())
            {
                if (item.Value is int || item.Value is double)
                    items.Add(item.Key + "=" + (item.Value is int ? "i" : "d") + Convert.ToString(item.Value, CultureInfo.InvariantCulture));
                else if (item.Value is string)
                    items.Add(item.Key + "=s" + item.Value);
            }
            var entity = new Entity(GetSchema(type));
            entity.Set<IList<string>>("Items", items);
            connection.SetEntity(entity);
        }
    }
}
