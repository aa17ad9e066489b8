// Stand-in for the early-binding instance model library: what the model knows of a schema class,
// read from its fields ([Immediate] in declaration order, base class first).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EbInstanceModel.InstanceModel
{
    public static class Attributes
    {
        static readonly Dictionary<Type, List<FieldInfo>> cache = new Dictionary<Type, List<FieldInfo>>();

        /// <summary>
        /// The explicit attributes in record order. A field that a subclass declares again under
        /// the same name keeps the position of the one it hides.
        /// </summary>
        public static List<FieldInfo> ImmediateFields(Type type)
        {
            lock (cache)
            {
                List<FieldInfo> fields;
                if (cache.TryGetValue(type, out fields)) return fields;
                fields = type.BaseType == null || type == typeof(P21Instance) ? new List<FieldInfo>()
                    : new List<FieldInfo>(ImmediateFields(type.BaseType));
                var own = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(f => f.IsDefined(typeof(ImmediateAttribute), false)).OrderBy(f => f.MetadataToken);
                foreach (var f in own)
                {
                    int at = fields.FindIndex(x => x.Name == f.Name);
                    if (at >= 0) fields[at] = f; else fields.Add(f);
                }
                cache[type] = fields;
                return fields;
            }
        }

        /// <summary>A select is a struct whose field Value holds the chosen alternative.</summary>
        public static bool IsSelect(Type type)
        {
            return type.IsValueType && SelectField(type) != null;
        }

        internal static FieldInfo SelectField(Type type)
        {
            var f = type.GetField("Value");
            return f != null && f.FieldType == typeof(P21Base) ? f : null;
        }

        /// <summary>The entity instances an instance points at through its explicit attributes, lists and selects.</summary>
        public static IEnumerable<P21Instance> References(P21Instance instance)
        {
            var found = new List<P21Instance>();
            foreach (var f in ImmediateFields(instance.GetType()))
                Collect(f.GetValue(instance), found);
            return found;
        }

        static void Collect(object value, List<P21Instance> found)
        {
            if (value == null) return;
            var inst = value as P21Instance;
            if (inst != null)
            {
                if (!inst.IsDerived) found.Add(inst);
            }
            else if (value is IList)
            {
                foreach (var e in (IList)value) Collect(e, found);
            }
            else if (IsSelect(value.GetType()))
                Collect(SelectField(value.GetType()).GetValue(value), found);
        }
    }
}
