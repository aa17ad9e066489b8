// Stand-in for the steel-modelling host's solid modeler: a body given by its vertices and faces.
using System.Collections.Generic;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.Modeler
{
  public static class BodyContext
  {
    public enum eBodyContext { kNormal, kModel, kDetailed, kActualModel, kUnNotched }
  }

  public class ModelerBody
  {
    public class FaceInfo
    {
      public int[] OuterContour;
      public int[][] InnerContours;
    }

    private readonly Point3d[] _vertices;
    private readonly FaceInfo[] _faces;

    public ModelerBody(Point3d[] vertices, FaceInfo[] faces) { _vertices = vertices; _faces = faces; }

    /// <summary>A prism: the closed base polygon moved along the extrusion vector.</summary>
    public static ModelerBody CreatePrism(IList<Point3d> basePolygon, Vector3d extrusion)
    {
      int n = basePolygon.Count;
      var verts = new List<Point3d>();
      foreach (var p in basePolygon) verts.Add(new Point3d(p));
      foreach (var p in basePolygon) verts.Add(p + extrusion);
      var faces = new List<FaceInfo>();
      var bottom = new int[n]; var top = new int[n];
      for (int i = 0; i < n; i++) { bottom[i] = n - 1 - i; top[i] = n + i; }
      faces.Add(new FaceInfo { OuterContour = bottom });
      faces.Add(new FaceInfo { OuterContour = top });
      for (int i = 0; i < n; i++)
      {
        int j = (i + 1) % n;
        faces.Add(new FaceInfo { OuterContour = new[] { i, j, n + j, n + i } });
      }
      return new ModelerBody(verts.ToArray(), faces.ToArray());
    }

    public void getBrepInfo(out Point3d[] vertices, out FaceInfo[] faces)
    {
      vertices = _vertices;
      faces = _faces;
    }
  }
}
