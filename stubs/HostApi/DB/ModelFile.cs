// Stand-in helper of the host's Document: the plain model file, one element a line, tab-separated:
//   class  id  name  category  parameters  location
// parameters: name:Type=value;...  (Type is Integer, Double, String or ElementId; name and value escaped)
// location:   P x y z  |  L x1 y1 z1 x2 y2 z2  |  empty
using System;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    internal static class ModelFile
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal static string Format(Element e)
        {
            string parameters = string.Join(";", e.m_parameters.Values.Where(p => p.HasValue).Select(p =>
                Uri.EscapeDataString(p.Definition.Name) + ":" + p.StorageType + "=" + Uri.EscapeDataString(Convert.ToString(p.RawValue, Inv))));
            return string.Join("\t", e.GetType().Name, e.Id.Value.ToString(Inv), Uri.EscapeDataString(e.Name),
                e.Category == null ? "" : e.Category.BuiltInCategory.ToString().Replace("OST_", ""), parameters, FormatLocation(e.Location));
        }

        private static string Num(double d) => d.ToString("R", Inv);

        private static string FormatLocation(Location location)
        {
            if (location is LocationPoint lp)
                return "P " + Num(lp.Point.X) + " " + Num(lp.Point.Y) + " " + Num(lp.Point.Z);
            if (location is LocationCurve lc)
            {
                XYZ a = lc.Curve.GetEndPoint(0), b = lc.Curve.GetEndPoint(1);
                return "L " + string.Join(" ", new[] { a.X, a.Y, a.Z, b.X, b.Y, b.Z }.Select(Num));
            }
            return "";
        }

        internal static Element Parse(string line, out long id)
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
                double[] n = f[5].Substring(2).Split(' ').Select(s => double.Parse(s, Inv)).ToArray();
                e.Location = f[5][0] == 'P' ? new LocationPoint(new XYZ(n[0], n[1], n[2]))
                    : (Location)new LocationCurve(Line.CreateBound(new XYZ(n[0], n[1], n[2]), new XYZ(n[3], n[4], n[5])));
            }
            return e;
        }
    }
}
