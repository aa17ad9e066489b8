// Stand-in for the steel-modelling host program: loads the add-ins beside it, starts them, builds a
// drawing from typed commands and runs the add-ins' commands by name with their arguments.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AdvanceSteel.Application;
using Autodesk.AdvanceSteel.BuildingStructure;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AutoCAD.EditorInput;

namespace SteelHost
{
  public static class Program
  {
    public static int Main(string[] args)
    {
      TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
      Editor.Input = input;
      LoadAddIns(AppDomain.CurrentDomain.BaseDirectory);
      string line;
      while ((line = input.ReadLine()) != null)
      {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) continue;
        Console.WriteLine("> " + line);
        if (line.Equals("quit", StringComparison.OrdinalIgnoreCase)) break;
        try { Run(line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)); }
        catch (Exception e) { Console.WriteLine("Error: " + (e.InnerException ?? e).Message); }
      }
      CastorCommand.Terminate();
      return 0;
    }

    /// <summary>Loads each assembly of the folder that is built against the steel-modelling host
    /// and starts its extension applications.</summary>
    private static void LoadAddIns(string folder)
    {
      string hostApi = typeof(CastorCommand).Assembly.GetName().Name;
      foreach (var file in Directory.GetFiles(folder, "*.dll"))
      {
        Assembly asm;
        try { asm = Assembly.LoadFrom(file); } catch (BadImageFormatException) { continue; }
        if (!asm.GetReferencedAssemblies().Any(r => r.Name == hostApi)) continue;
        int n = CastorCommand.LoadExtension(asm);
        Console.WriteLine($"Loaded {asm.GetName().Name}: {n} command(s)");
      }
    }

    private static double D(string s) => double.Parse(s, CultureInfo.InvariantCulture);

    private static Point3d P(string s)
    {
      var c = s.Split(',').Select(D).ToArray();
      return new Point3d(c[0], c[1], c.Length > 2 ? c[2] : 0);
    }

    private static FilerObject Obj(string handle) => DatabaseManager.Open(Id(handle)) ?? throw new ArgumentException("No object " + handle);

    private static ObjectId Id(string handle)
      => DatabaseManager.Objects.First(o => o.GetObjectId().ToString().Equals(handle, StringComparison.OrdinalIgnoreCase)).GetObjectId();

    private static void Created(FilerObject obj)
    {
      obj.WriteToDb();
      Console.WriteLine($"{obj.GetType().Name} {obj.GetObjectId()}");
    }

    private static void Run(string[] w)
    {
      // The horizontal plane at the typed point's height (plates, slabs and footings stand there).
      Plane Xy() => new Plane(P(w[1]), Vector3d.kXAxis, Vector3d.kYAxis);
      switch (w[0].ToLowerInvariant())
      {
        case "beam":      // beam PROFILE x,y,z x,y,z [MATERIAL]
          Created(new StraightBeam(w[1], P(w[2]), P(w[3]), Vector3d.kZAxis) { Material = w.Length > 4 ? w[4] : "Steel" });
          break;
        case "plate":     // plate x,y,z SIZEX SIZEY THICKNESS  (horizontal, centred on the point)
          Created(new Plate(Xy(), P(w[1]), D(w[2]), D(w[3])) { Thickness = D(w[4]) });
          break;
        case "wall":      // wall x,y,z LENGTH HEIGHT THICKNESS  (in the XZ plane)
          Created(new Wall(new Plane(P(w[1]), Vector3d.kXAxis, Vector3d.kZAxis), P(w[1]), D(w[2]), D(w[3])) { Thickness = D(w[4]) });
          break;
        case "slab":      // slab x,y,z SIZEX SIZEY THICKNESS
          Created(new Slab(Xy(), P(w[1]), D(w[2]), D(w[3])) { Thickness = D(w[4]) });
          break;
        case "footing":   // footing x,y,z SIZEX SIZEY THICKNESS
          Created(new FootingIsolated(Xy(), P(w[1]), D(w[2]), D(w[3])) { Thickness = D(w[4]) });
          break;
        case "bolts":     // bolts x,y,z x,y,z PART PART...  (a horizontal rectangle of 2 x 2 bolts)
        {
          var bolts = new FinitRectScrewBoltPattern(P(w[1]), P(w[2]), Vector3d.kXAxis, Vector3d.kYAxis);
          bolts.Connect(w.Skip(3).Select(Obj).ToArray(), AtomicElement.eAssemblyLocation.kInShop);
          Created(bolts);
          break;
        }
        case "weld":      // weld x,y,z PART PART...
        {
          var weld = new WeldPoint(P(w[1]), Vector3d.kXAxis, Vector3d.kYAxis);
          weld.Connect(w.Skip(2).Select(Obj).ToArray(), AtomicElement.eAssemblyLocation.kInShop);
          Created(weld);
          break;
        }
        case "grid":      // grid TAG x,y,z x,y,z [TAG x,y,z x,y,z ...]
        {
          var grid = new Grid(new Matrix3d());
          for (int i = 1; i + 2 < w.Length; i += 3) grid.AddAxis(w[i], P(w[i + 1]), P(w[i + 2]));
          Created(grid);
          break;
        }
        case "special":   // special x,y,z SX,SY,SZ  (a box)
          Created(new SpecialPart(Matrix3d.GetTranslation(P(w[1]) - new Point3d()), P(w[2]) - new Point3d()));
          break;
        case "main":      // main PART  (makes the part the main part of its assembly)
          ((MainAlias)Obj(w[1])).IsMainPart = true;
          break;
        case "level":     // level NAME ELEVATION PART...
        {
          var manager = BuildingStructureManager.getBuildingStructureManager();
          var structure = manager.ListObject?.Structures.FirstOrDefault() ?? manager.AddStructure("Building");
          var level = structure.AddLevel(w[1], D(w[2]));
          level.LinkedObjectsIds.AddRange(w.Skip(3).Select(Id));
          Console.WriteLine($"Level {level.GetObjectId()}");
          break;
        }
        case "project":   // project NAME|BUILDING_NAME|PROJECT_NAME VALUE
          ProjectDataManager.GetProjectData().SetData((ProjectData.eID)Enum.Parse(typeof(ProjectData.eID), w[1] == "NAME" ? "kName" : w[1]), string.Join(" ", w.Skip(2)));
          break;
        case "material":  // material KEY GROUP  (a row of the material table)
          ASRepository.RepositoryFactory.AddRow(new ASDataObjects.AstorBase.Material { Key = w[1], RunName = w[1], Group = w.Length > 2 ? int.Parse(w[2]) : (int?)null });
          break;
        case "list":
          foreach (var o in DatabaseManager.Objects) Console.WriteLine($"{o.GetType().Name} {o.GetObjectId()}");
          break;
        case "save":      // save FILE  (the drawing takes that name)
          Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.SaveAs(w[1], Autodesk.AutoCAD.DatabaseServices.DwgVersion.Current);
          break;
        default:
          CastorCommand.RunCommand(string.Join(" ", w));
          break;
      }
    }
  }
}
