// Stand-in helper of the host's Document: the plain model file, one element a line, tab-separated:
//   class  id  name  category  parameters  location  type  unique id  entities  data
// parameters: name:Type=value;...  (Type is Integer, Double, String or ElementId; name and value escaped)
// location:   P x y z  |  L x1 y1 z1 x2 y2 z2  |  empty; a bar's curves: L ... | H base x-axis z-axis radius pitch start end, joined by '|'
// type:       the id of the element's type (empty: none); unique id: kept, else made from the file name and the id
// entities:   schema guid,schema name,field:Container:ValueType=value,...  joined by ';' (array items joined by '|'; all escaped)
// data:       what else the element keeps (a connection's elements, a connection type's template); see Element.FileData
// A line "Steel <element id> <object>" is one object of the document's steel model (see Steel.SteelModelManager).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
    internal static class ModelFile
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal static string Format(Element e)
        {
            string parameters = string.Join(";", e.m_parameters.Values.Where(p => p.HasValue).Select(p =>
                Uri.EscapeDataString(p.Definition.Name) + ":" + p.StorageType + "=" + Uri.EscapeDataString(Convert.ToString(p.RawValue, Inv))));
            string entities = string.Join(";", e.m_entities.Values.Select(FormatEntity));
            return string.Join("\t", e.GetType().Name, e.Id.Value.ToString(Inv), Uri.EscapeDataString(e.Name),
                e.Category == null ? "" : e.Category.BuiltInCategory.ToString().Replace("OST_", ""), parameters,
                e is Rebar bar ? string.Join("|", bar.m_bars.Curves.Select(FormatCurve)) : FormatLocation(e.Location),
                e.GetTypeId() == ElementId.InvalidElementId ? "" : e.GetTypeId().ToString(), e.UniqueId, entities, Uri.EscapeDataString(e.FileData));
        }

        private static string Num(double d) => d.ToString("R", Inv);

        private static string FormatLocation(Location location)
        {
            if (location is LocationPoint lp)
                return "P " + Num(lp.Point.X) + " " + Num(lp.Point.Y) + " " + Num(lp.Point.Z);
            return location is LocationCurve lc ? FormatCurve(lc.Curve) : "";
        }

        private static string FormatCurve(Curve c)
        {
            XYZ a = c.GetEndPoint(0), b = c.GetEndPoint(1);
            if (c is CylindricalHelix h)
                return "H " + string.Join(" ", new[] { h.BasePoint, h.XVector, h.ZVector }.SelectMany(p => new[] { p.X, p.Y, p.Z })
                    .Concat(new[] { h.Radius, h.Pitch, h.StartParameter, h.EndParameter }).Select(Num));
            return "L " + string.Join(" ", new[] { a.X, a.Y, a.Z, b.X, b.Y, b.Z }.Select(Num));
        }

        private static double[] Numbers(string text) => text.Trim().Substring(2).Split(' ').Select(s => double.Parse(s, Inv)).ToArray();

        private static XYZ Point(double[] n, int at) => new XYZ(n[at], n[at + 1], n[at + 2]);

        private static Curve ParseCurve(string text)
        {
            double[] n = Numbers(text);
            return text.Trim()[0] == 'H' ? CylindricalHelix.Create(Point(n, 0), n[9], Point(n, 3), Point(n, 6), n[10], n[11], n[12])
                : (Curve)Line.CreateBound(Point(n, 0), Point(n, 3));
        }

        private static string FormatEntity(Entity entity) =>
            string.Join(",", new[] { entity.Schema.GUID.ToString(), Uri.EscapeDataString(entity.Schema.SchemaName ?? "") }.Concat(
                entity.Schema.m_fields.Select(f => Uri.EscapeDataString(f.FieldName) + ":" + f.ContainerType + ":" + f.ValueType.FullName +
                    (!entity.Values.TryGetValue(f.FieldName, out object v) ? "" : "=" + (f.ContainerType == ContainerType.Array
                        ? string.Join("|", ((System.Collections.IEnumerable)v).Cast<object>().Select(FormatValue)) : FormatValue(v))))));

        private static string FormatValue(object value) => Uri.EscapeDataString(value is ElementId id ? id.ToString() : Convert.ToString(value, Inv));

        private static object ParseValue(string text, Type type)
        {
            text = Uri.UnescapeDataString(text);
            return type == typeof(ElementId) ? ElementId.Parse(text) : type == typeof(Guid) ? Guid.Parse(text) : Convert.ChangeType(text, type, Inv);
        }

        /// <summary>Gives the element its stored entity; a schema not yet known in the session is made as the file describes it.</summary>
        private static void ParseEntity(Element e, string text)
        {
            string[] parts = text.Split(',');
            var fields = parts.Skip(2).Select(p => p.Split(new[] { ':', '=' }, 4)).Select(p => new
            {
                Name = Uri.UnescapeDataString(p[0]), Container = (ContainerType)Enum.Parse(typeof(ContainerType), p[1]),
                Type = Type.GetType(p[2]) ?? typeof(Element).Assembly.GetType(p[2]), Value = p.Length > 3 ? p[3] : null,
            }).ToList();
            Schema schema = Schema.Lookup(new Guid(parts[0]));
            if (schema == null)
            {
                schema = new Schema(new Guid(parts[0])) { SchemaName = Uri.UnescapeDataString(parts[1]) };
                schema.m_fields.AddRange(fields.Select(f => new Field(schema, f.Name, f.Container, f.Type, null)));
                Schema.Register(schema);
            }
            var entity = new Entity(schema);
            foreach (var f in fields.Where(f => f.Value != null))
            {
                if (f.Container != ContainerType.Array)
                    entity.Values[f.Name] = ParseValue(f.Value, f.Type);
                else
                {
                    var list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(f.Type));
                    foreach (string item in f.Value.Length == 0 ? new string[0] : f.Value.Split('|'))
                        list.Add(ParseValue(item, f.Type));
                    entity.Values[f.Name] = list;
                }
            }
            e.m_entities[schema.GUID] = entity;
        }

        /// <summary>The unique id of an element whose line keeps none: the file's own GUID (from its name) and the element id, as the host writes them.</summary>
        internal static string UniqueId(string fileName, long id)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(fileName))) + "-" + id.ToString("x8", Inv);
        }

        internal static Element Parse(string line, string fileName, out long id)
        {
            string[] f = line.Split('\t');
            if (f.Length < 2)
                throw new FormatException("A model line needs at least a class and an id: " + line);
            Type type = typeof(Element).Assembly.GetTypes().FirstOrDefault(t => t.Name == f[0] && typeof(Element).IsAssignableFrom(t) && !t.IsAbstract)
                ?? typeof(Element);
            var e = (Element)Activator.CreateInstance(type, true);
            id = long.Parse(f[1], Inv);
            e.LoadName(f.Length > 2 ? Uri.UnescapeDataString(f[2]) : "");
            if (f.Length > 3 && f[3].Length > 0)
                e.Category = Category.ByName(f[3]) ?? throw new FormatException("Unknown category: " + f[3]);
            if (f.Length > 4 && f[4].Length > 0)
                foreach (string item in f[4].Split(';'))
                {
                    int colon = item.IndexOf(':'), eq = item.IndexOf('=');
                    var st = (StorageType)Enum.Parse(typeof(StorageType), item.Substring(colon + 1, eq - colon - 1));
                    string value = Uri.UnescapeDataString(item.Substring(eq + 1));
                    e.AddParameter(Uri.UnescapeDataString(item.Substring(0, colon)), st).Load(
                        st == StorageType.Integer ? int.Parse(value, Inv) :
                        st == StorageType.Double ? double.Parse(value, Inv) :
                        st == StorageType.ElementId ? new ElementId(long.Parse(value, Inv)) : (object)value);
                }
            if (f.Length > 5 && f[5].Length > 0)
            {
                List<Curve> curves = f[5][0] == 'P' ? null : f[5].Split('|').Select(ParseCurve).ToList();
                if (e is Rebar bar)
                    bar.m_bars.Curves = curves;
                else
                    e.Location = curves == null ? new LocationPoint(Point(Numbers(f[5]), 0)) : (Location)new LocationCurve(curves[0]);
            }
            if (f.Length > 6 && f[6].Length > 0)
                e.ChangeTypeId(ElementId.Parse(f[6]));
            e.UniqueId = f.Length > 7 && f[7].Length > 0 ? f[7] : UniqueId(fileName, id);
            if (f.Length > 8 && f[8].Length > 0)
                foreach (string entity in f[8].Split(';'))
                    ParseEntity(e, entity);
            if (f.Length > 9 && f[9].Length > 0)
                e.FileData = Uri.UnescapeDataString(f[9]);
            return e;
        }
    }
}
