// Stand-in for the early-binding instance model library: finding the class for a name in a file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EbInstanceModel.NameResolver
{
    /// <summary>
    /// The classes of a schema are the public P21Base subclasses in the namespace of the schema's
    /// name, found in the assembly of that name or any loaded one; a name is looked up upper-case.
    /// </summary>
    public static class SchemaTypes
    {
        static readonly Dictionary<string, Dictionary<string, Type>> schemas = new Dictionary<string, Dictionary<string, Type>>();

        public static Type Find(string schema, string name)
        {
            Type type;
            return Types(schema).TryGetValue(name.ToUpperInvariant(), out type) ? type : null;
        }

        static Dictionary<string, Type> Types(string schema)
        {
            lock (schemas)
            {
                Dictionary<string, Type> types;
                if (schemas.TryGetValue(schema, out types)) return types;
                try { Assembly.Load(schema); } catch (System.IO.IOException) { } catch (BadImageFormatException) { }
                types = new Dictionary<string, Type>();
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
                {
                    Type[] all;
                    try { all = asm.GetExportedTypes(); } catch (Exception) { continue; }
                    foreach (var t in all.Where(t => t.Namespace == schema && typeof(P21Base).IsAssignableFrom(t)))
                        types[t.Name.ToUpperInvariant()] = t;
                }
                if (types.Count > 0) schemas[schema] = types;
                return types;
            }
        }
    }
}
