// Stand-in for the steel-modelling host's profile library: section classes with their dimensions
// and outlines. The library starts with a few standard sections; the host program adds more.
using System;
using System.Collections.Generic;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.Profiles
{
  public partial class ProfileType
  {
    public enum eProfileClass { kI, kU, kL, kT, kRectangle, kRectangleHollow, kCircle, kCircleHollow, kOutline }

    /// <summary>Separator between section type and section name in a full profile name.</summary>
    public const string Separator = "#@§@#";

    private static readonly Dictionary<string, ProfileType> _library = new Dictionary<string, ProfileType>(StringComparer.OrdinalIgnoreCase);

    static ProfileType()
    {
      Register("HEA  DIN18800-1", "HEA100", eProfileClass.kI, 96, 100, 5, 8, 12);
      Register("HEA  DIN18800-1", "HEA200", eProfileClass.kI, 190, 200, 6.5, 10, 18);
      Register("IPE  DIN1025-5", "IPE200", eProfileClass.kI, 200, 100, 5.6, 8.5, 12);
      Register("UPN  DIN1026-1", "U100", eProfileClass.kU, 100, 50, 6, 8.5, 8.5);
      Register("Rectangular", "R500x800", eProfileClass.kRectangle, 800, 500, 0, 0, 0);
      Register("AISC 14.1 ST", "ST 12X45", eProfileClass.kT, 304.8, 181, 15.9, 22.1, 0);
    }

    public string SectionType { get; private set; }
    public string SectionName { get; private set; }
    public string RunName => SectionName;
    public eProfileClass ProfileClass { get; private set; }
    public double Height { get; private set; }
    public double Width { get; private set; }
    public double WebThickness { get; private set; }
    public double FlangeThickness { get; private set; }
    public double RootRadius { get; private set; }

    /// <summary>Adds a section to the library (or replaces one of the same name).</summary>
    public static ProfileType Register(string sectionType, string sectionName, eProfileClass cls, double height, double width, double web, double flange, double root)
    {
      var p = new ProfileType { SectionType = sectionType, SectionName = sectionName, ProfileClass = cls, Height = height, Width = width, WebThickness = web, FlangeThickness = flange, RootRadius = root };
      _library[sectionType + Separator + sectionName] = p;
      _library[sectionName] = p;
      return p;
    }

    private Polyline3d _outline;

    /// <summary>A section given by its outline only (not kept in the library).</summary>
    public static ProfileType FromOutline(string name, Polyline3d outline)
      => new ProfileType { SectionType = name, SectionName = name, ProfileClass = eProfileClass.kOutline, _outline = outline };

    /// <summary>Finds a section by full name ("type#@§@#name") or by section name; null if unknown.</summary>
    public static ProfileType Find(string profName)
    {
      if (profName == null) return null;
      if (_library.TryGetValue(profName, out var p)) return p;
      int i = profName.IndexOf(Separator, StringComparison.Ordinal);
      return i >= 0 && _library.TryGetValue(profName.Substring(i + Separator.Length), out p) ? p : null;
    }

    private static Polyline3d Poly(params double[] xy)
    {
      var pts = new Point3d[xy.Length / 2];
      for (int i = 0; i < pts.Length; i++) pts[i] = new Point3d(xy[2 * i], xy[2 * i + 1], 0);
      return new Polyline3d(pts, null, true, false);
    }

    /// <summary>The outer outline in profile coordinates (centred on the section's bounding box), corners without fillets.</summary>
    public Polyline3d GetOuterPolygon()
    {
      double h = Height / 2, b = Width / 2, tw = WebThickness / 2, tf = FlangeThickness;
      switch (ProfileClass)
      {
        case eProfileClass.kOutline:
          return _outline;
        case eProfileClass.kI:
          return Poly(-b, -h, b, -h, b, -h + tf, tw, -h + tf, tw, h - tf, b, h - tf, b, h, -b, h, -b, h - tf, -tw, h - tf, -tw, -h + tf, -b, -h + tf);
        case eProfileClass.kU:
          return Poly(-b, -h, b, -h, b, -h + tf, -b + 2 * tw, -h + tf, -b + 2 * tw, h - tf, b, h - tf, b, h, -b, h);
        case eProfileClass.kL:
          return Poly(-b, -h, b, -h, b, -h + tf, -b + tf, -h + tf, -b + tf, h, -b, h);
        case eProfileClass.kT:
          return Poly(-tw, -h, tw, -h, tw, h - tf, b, h - tf, b, h, -b, h, -b, h - tf, -tw, h - tf);
        case eProfileClass.kCircle:
        case eProfileClass.kCircleHollow:
          return new Polyline3d(new[] { new Point3d(b, 0, 0) }, new[] { new VertexInfo(b, new Point3d(0, 0, 0), Vector3d.kZAxis) }, true, true);
        default:
          return Poly(-b, -h, b, -h, b, h, -b, h);
      }
    }

    public void GetOuterAugPolygons(bool withFillets, double tolerance, bool inProfileCS, out Polyline3d[] polys)
    {
      polys = new[] { GetOuterPolygon() };
    }

    public void GetInnerAugPolygons(bool withFillets, double tolerance, bool inProfileCS, out Polyline3d[] polys)
    {
      double t = WebThickness;
      if (ProfileClass == eProfileClass.kRectangleHollow)
        polys = new[] { Poly(-Width / 2 + t, -Height / 2 + t, Width / 2 - t, -Height / 2 + t, Width / 2 - t, Height / 2 - t, -Width / 2 + t, Height / 2 - t) };
      else if (ProfileClass == eProfileClass.kCircleHollow)
        polys = new[] { new Polyline3d(new[] { new Point3d(Width / 2 - t, 0, 0) }, new[] { new VertexInfo(Width / 2 - t, new Point3d(0, 0, 0), Vector3d.kZAxis) }, true, true) };
      else
        polys = new Polyline3d[0];
    }

    public void GetInnerAugPolygons(bool withFillets, double tolerance, bool inProfileCS, out Polyline3d[][] polys)
    {
      GetInnerAugPolygons(withFillets, tolerance, inProfileCS, out Polyline3d[] inner);
      polys = new[] { inner };
    }
  }
}
