// Stand-in for the early-binding instance model library: making schema objects of the records of
// a P21 file. Positional parameters go to the [Immediate] fields in declaration order, base class first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.NameResolver;

namespace EbInstanceModel.SerializerTextP21
{
    public class ModelReader
    {
        readonly string schema;
        readonly Dictionary<uint, P21Instance> instances = new Dictionary<uint, P21Instance>();

        ModelReader(string schema) { this.schema = schema; }

        /// <summary>Every record becomes an object of its class; any unknown name, wrong count or wrong value throws.</summary>
        public static Dictionary<uint, P21Instance> Build(P21File file, string schema)
        {
            var reader = new ModelReader(schema);
            foreach (var r in file.Data)
            {
                var type = SchemaTypes.Find(schema, r.Name);
                if (type == null || !typeof(P21Instance).IsAssignableFrom(type) || type.IsAbstract)
                    throw Error(r, "unknown entity " + r.Name + " in schema " + schema);
                var inst = (P21Instance)Activator.CreateInstance(type);
                inst.EIN = r.Number;
                reader.instances[r.Number] = inst;
            }
            foreach (var r in file.Data)
            {
                var inst = reader.instances[r.Number];
                var fields = Attributes.ImmediateFields(inst.GetType());
                if (fields.Count != r.Parameters.Count)
                    throw Error(r, r.Name + " has " + fields.Count + " attributes, the record " + r.Parameters.Count);
                try
                {
                    for (int i = 0; i < fields.Count; i++)
                        fields[i].SetValue(inst, reader.Attribute(r.Parameters[i], fields[i].FieldType));
                }
                catch (InvalidDataException e)
                {
                    throw Error(r, e.Message);
                }
            }
            return reader.instances;
        }

        static InvalidDataException Error(Record r, string message)
        {
            return new InvalidDataException("#" + r.Number + " (line " + r.Line + "): " + message);
        }

        object Attribute(Parameter p, Type t)
        {
            if (p.Kind == ParameterKind.Unset)
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (p.Kind == ParameterKind.Derived)
            {
                if (!typeof(P21Base).IsAssignableFrom(t) || t.IsAbstract) return t.IsValueType ? Activator.CreateInstance(t) : null;
                var derived = (P21Base)(typeof(ENUMERATION).IsAssignableFrom(t)
                    ? Activator.CreateInstance(t, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { null }, null)
                    : Activator.CreateInstance(t, true));
                derived.IsDerived = true;
                return derived;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return List(p, t, item => Attribute(item, t.GetGenericArguments()[0]));
            if (Attributes.IsSelect(t))
            {
                P21Base value;
                if (p.Kind == ParameterKind.Reference) value = Resolve(p);
                else if (p.Kind == ParameterKind.Typed) value = Typed(p);
                else throw new InvalidDataException(t.Name + " needs a reference or a typed value");
                if (!Fits(t, value.GetType())) throw new InvalidDataException(value.GetType().Name + " is no choice of " + t.Name);
                object select = Activator.CreateInstance(t);
                Attributes.SelectField(t).SetValue(select, value);
                return select;
            }
            if (typeof(P21Instance).IsAssignableFrom(t))
            {
                if (p.Kind != ParameterKind.Reference) throw new InvalidDataException(t.Name + " needs a reference");
                var target = Resolve(p);
                if (!t.IsInstanceOfType(target)) throw new InvalidDataException("#" + p.Reference + " is a " + target.GetType().Name + ", not a " + t.Name);
                return target;
            }
            if (typeof(ENUMERATION).IsAssignableFrom(t))
            {
                var f = p.Kind != ParameterKind.Enumeration ? null : t.GetField(p.Text, BindingFlags.Public | BindingFlags.Static);
                if (f == null || f.FieldType != t) throw new InvalidDataException("no value " + p.Text + " in " + t.Name);
                return f.GetValue(null);
            }
            if (typeof(P21Base).IsAssignableFrom(t) && !t.IsAbstract)
            {
                var v = t.GetField("Value");
                if (v == null) throw new InvalidDataException(t.Name + " holds no value");
                var simple = Activator.CreateInstance(t);
                v.SetValue(simple, Value(p, v.FieldType));
                return simple;
            }
            throw new InvalidDataException("no attribute of type " + t.Name + " can be read");
        }

        object List(Parameter p, Type listType, Func<Parameter, object> item)
        {
            if (p.Kind != ParameterKind.List) throw new InvalidDataException(listType.GetGenericArguments()[0].Name + " list expected");
            var list = (IList)Activator.CreateInstance(listType);
            foreach (var i in p.Items) list.Add(item(i));
            return list;
        }

        /// <summary>The plain value inside a simple or defined type.</summary>
        object Value(Parameter p, Type t)
        {
            switch (p.Kind)
            {
                case ParameterKind.String when t == typeof(string):
                    return p.Text;
                case ParameterKind.Real when t == typeof(double):
                case ParameterKind.Integer when t == typeof(double):
                    return double.Parse(p.Text, CultureInfo.InvariantCulture);
                case ParameterKind.Integer when t == typeof(int):
                    int i;
                    if (!int.TryParse(p.Text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i)) break;
                    return i;
                case ParameterKind.Enumeration when t == typeof(bool) && (p.Text == "T" || p.Text == "F"):
                    return p.Text == "T";
                case ParameterKind.Enumeration when t == typeof(bool?) && (p.Text == "T" || p.Text == "F" || p.Text == "U"):
                    return p.Text == "U" ? (bool?)null : p.Text == "T";
                case ParameterKind.Binary when t == typeof(byte[]) && p.Text.Length % 2 == 1 && p.Text[0] == '0':
                    var bytes = new byte[p.Text.Length / 2];
                    for (int b = 0; b < bytes.Length; b++)
                        if (!byte.TryParse(p.Text.Substring(1 + 2 * b, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[b]))
                            throw new InvalidDataException("bad binary \"" + p.Text + "\"");
                    return bytes;
                case ParameterKind.List when t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>):
                    return List(p, t, item => Value(item, t.GetGenericArguments()[0]));
            }
            throw new InvalidDataException("a " + p.Kind + " value cannot be read as " + t.Name);
        }

        P21Base Typed(Parameter p)
        {
            var type = SchemaTypes.Find(schema, p.Text);
            if (type == null || typeof(P21Instance).IsAssignableFrom(type))
                throw new InvalidDataException("unknown type " + p.Text + " in schema " + schema);
            var value = Attribute(p.Items[0], type) as P21Base;
            if (value == null) throw new InvalidDataException(p.Text + " needs a value");
            return value;
        }

        P21Instance Resolve(Parameter p)
        {
            P21Instance target;
            if (!instances.TryGetValue(p.Reference, out target)) throw new InvalidDataException("#" + p.Reference + " is not in the file");
            return target;
        }

        /// <summary>A value fits a select when one of its alternatives, or a select nested in it, takes its type.</summary>
        static bool Fits(Type select, Type valueType)
        {
            return select.GetFields().Where(f => f.Name != "Value")
                .Any(f => f.FieldType.IsAssignableFrom(valueType) || Attributes.IsSelect(f.FieldType) && Fits(f.FieldType, valueType));
        }
    }
}
