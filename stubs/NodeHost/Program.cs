// Stand-in for the visual-programming host's part in a run: it opens on a model of the CAD host
// stand-in, loads the node libraries (006 with 037, 011 and 005 beside it), calls their nodes by
// name the way the host evaluates a graph (one transaction per run), and prints what each returns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.HostStandIn;
using Revit.Elements;
using RevitServices.Persistence;
using RevitServices.Transactions;
using Level = Autodesk.Revit.DB.Level;
using Wall = Autodesk.Revit.DB.Wall;
using FamilyInstance = Autodesk.Revit.DB.FamilyInstance;
using Line = Autodesk.DesignScript.Geometry.Line;
using Point = Autodesk.DesignScript.Geometry.Point;
using Surface = Autodesk.DesignScript.Geometry.Surface;

namespace NodeHost
{
    public static class Program
    {
        private static readonly List<Assembly> s_libraries = new List<Assembly>();

        public static int Main(string[] args)
        {
            string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            foreach (string name in new[] { "RevitExtensionsTeltaLia.SuppsRvt", "DynamoRevitExtensionsTeltaLia", "DynamoCoreExtensionsTeltaLia", "AnalyticalAutomation" })
                s_libraries.Add(Assembly.LoadFrom(Path.Combine(dir, name + ".dll")));
            Console.WriteLine("node libraries: " + string.Join(", ", s_libraries.Select(a => a.GetName().Name + " (" + Nodes(a).Count() + " nodes)")));

            Document doc = new HostSession().Application.NewProjectDocument((string)null);
            DocumentManager.Instance.CurrentDBDocument = doc;
            var model = Model.Build(doc);

            // Run 1: an analytical member by a curve; the user gives it a section type in the host; then its beam.
            object member = Run("AnalyticalMember.ByCurve", Line.ByStartPointEndPoint(Point.ByCoordinates(0, 0, 12), Point.ByCoordinates(20, 0, 12)));
            Run(() => ((AnalyticalMember)((Revit.Elements.Element)member).InternalElement).SectionTypeId = model.BeamType.Id);
            Run("AnalyticalMember.SetStructuralRole", member, AnalyticalStructuralRole.StructuralRoleBeam);
            object beam = Run("Element.ByAnalyticalMember", member);
            Run("Element.GetActualLocation", beam);

            // Run 2: an analytical panel by a surface with an opening.
            Surface slab = Surface.ByPerimeterPoints(new[] { Point.ByCoordinates(0, 0, 12), Point.ByCoordinates(20, 0, 12), Point.ByCoordinates(20, 10, 12), Point.ByCoordinates(0, 10, 12) });
            Surface hole = Surface.ByPerimeterPoints(new[] { Point.ByCoordinates(5, 3, 12), Point.ByCoordinates(8, 3, 12), Point.ByCoordinates(8, 6, 12), Point.ByCoordinates(5, 6, 12) });
            Run("AnalyticalPanel.BySurface", slab.Difference(new[] { hole }), true);

            // Run 3: the actual locations of a column and a wall, and a panel from the wall.
            Run("Element.GetActualLocation", model.Column.ToDSType(true));
            Run("Element.GetActualLocation", model.Wall.ToDSType(true));
            object wallPanel = Run("AnalyticalPanel.ByElement", model.Wall.ToDSType(true));
            Run("Element.ByAnalyticalPanel", wallPanel);
            Run("UnitsUtilities.ConvertToCurrentProjectLengthUnit", 1.0);

            // Run 4: a beam a little below the upper level and a post a little off the grids' crossing, adjusted by a rule
            // set: both snap to the closest level, the post to the grids, and the beam's end joins the post, which comes first.
            object low = Run("AnalyticalMember.ByCurve", Line.ByStartPointEndPoint(Point.ByCoordinates(0.3, 10, 11.8), Point.ByCoordinates(20, 10, 11.8)));
            object post = Run("AnalyticalMember.ByCurve", Line.ByStartPointEndPoint(Point.ByCoordinates(0.05, 10, 0), Point.ByCoordinates(0.05, 10, 11.9)));
            object priorities = Run("AdjustmentPrioritySet.ByPriorities", (object)new[] { Run("AdjustmentPriority.BringElementsToFront", (object)new[] { post }) });
            object rules = Run("AdjustmentRuleSet.ByRules", (object)new[] { Run("AdjustmentRule.SnapToClosestLevel", false, 0.5),
                Run("AdjustmentRule.SnapToClosestGrid", 0.1), Run("AdjustmentRule.ElementToElement", 0.5, priorities) });
            Run("AnalyticalAdjustment.Adjust", new[] { low, post }, rules, false);
            return 0;
        }

        /// <summary>The methods the host lists as nodes: public, not hidden; an instance method takes its instance as first input.</summary>
        private static IEnumerable<MethodInfo> Nodes(Assembly library) =>
            library.GetExportedTypes().Where(t => t.GetCustomAttribute<IsVisibleInDynamoLibraryAttribute>()?.Visible != false)
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                .Where(m => !m.IsSpecialName && m.GetCustomAttribute<IsVisibleInDynamoLibraryAttribute>()?.Visible != false);

        /// <summary>Evaluates one node in a run of its own: finds it by "Class.Method", fills left-out inputs with their defaults, prints the outputs.</summary>
        private static object Run(string node, params object[] inputs)
        {
            string[] parts = node.Split('.');
            MethodInfo method = s_libraries.SelectMany(Nodes).First(m => m.DeclaringType.Name == parts[0] && m.Name == parts[1] && m.GetParameters().Length + (m.IsStatic ? 0 : 1) >= inputs.Length);
            object target = method.IsStatic ? null : inputs[0];
            object[] rest = method.IsStatic ? inputs : inputs.Skip(1).ToArray();
            object[] arguments = method.GetParameters().Select((p, i) => i < rest.Length ? Coerce(rest[i], p.ParameterType) : p.DefaultValue).ToArray();
            object result = null;
            Run(() => result = method.Invoke(target, arguments));
            var keys = method.GetCustomAttribute<MultiReturnAttribute>()?.ReturnKeys;
            Console.WriteLine(node + ": " + (keys != null && result is IDictionary d ? string.Join("; ", keys.Select(k => k + " = " + Show(d[k]))) : Show(result)));
            return result;
        }

        /// <summary>One run: the nodes work in one transaction, which the host commits at the end.</summary>
        private static void Run(Action run)
        {
            TransactionManager.Instance.EnsureInTransaction(DocumentManager.Instance.CurrentDBDocument);
            try { run(); }
            catch (TargetInvocationException e) { Console.WriteLine("  node failed: " + e.InnerException.Message); }
            finally { TransactionManager.Instance.ForceCloseTransaction(); }
        }

        /// <summary>A list input becomes the list type the node asks for.</summary>
        private static object Coerce(object input, Type type)
        {
            if (!(input is object[] items) || !type.IsGenericType || type.GetGenericTypeDefinition() != typeof(List<>)) return input;
            var list = (IList)Activator.CreateInstance(type);
            foreach (object item in items) list.Add(item);
            return list;
        }

        private static string Show(object value) =>
            value is string s ? s : value is IEnumerable e ? "[" + string.Join(", ", e.Cast<object>().Select(Show)) + "]" : value?.ToString() ?? "null";
    }

    /// <summary>The model the run opens on: two levels, two grids, a framing and a column family, wall and floor types, a wall and a column.</summary>
    internal class Model
    {
        internal FamilySymbol BeamType;
        internal Level Upper;
        internal Wall Wall;
        internal FamilyInstance Column;

        internal static Model Build(Document doc)
        {
            var model = new Model();
            using (var t = new Transaction(doc, "Model"))
            {
                t.Start();
                Level lower = Level.Create(doc, 0);
                model.Upper = Level.Create(doc, 12);
                ElementId concrete = Material.Create(doc, "Concrete");
                model.BeamType = ModelContent.LoadFamily(doc, BuiltInCategory.OST_StructuralFraming, "W Shapes", "W12X26")[0];
                FamilySymbol columnType = ModelContent.LoadFamily(doc, BuiltInCategory.OST_StructuralColumns, "Concrete Column", "12 x 12")[0];
                ModelContent.NewWallType(doc, "Concrete 8in", 8.0 / 12, concrete);
                ModelContent.NewFloorType(doc, "Slab 10in", 10.0 / 12, concrete);
                model.Wall = Wall.Create(doc, Autodesk.Revit.DB.Line.CreateBound(new XYZ(0, 20, 0), new XYZ(20, 20, 0)), lower.Id, true);
                model.Wall.get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE).Set(model.Upper.Id);
                model.Column = doc.Create.NewFamilyInstance(new XYZ(0, 10, 0), columnType, lower, StructuralType.Column);
                model.Column.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM).Set(model.Upper.Id);
                Grid.Create(doc, Autodesk.Revit.DB.Line.CreateBound(new XYZ(0, -5, 0), new XYZ(0, 30, 0)));
                Grid.Create(doc, Autodesk.Revit.DB.Line.CreateBound(new XYZ(-5, 10, 0), new XYZ(30, 10, 0)));
                t.Commit();
            }
            return model;
        }
    }
}
