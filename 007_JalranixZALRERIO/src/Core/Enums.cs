using System;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// The precast products. One name per product: SDW standard (solid) wall, SWW standard wall with
  /// cast-in-place part, DBW double wall, SDS solid slab, HCS hollow-core slab, GDS girder slab.
  /// </summary>
  public enum ProductType
  {
    Unknown = 0,
    SDW,
    SWW,
    DBW,
    SDS,
    HCS,
    GDS,
    // Not wall or slab products, but items the add-in keeps families and templates for:
    Girder,
    DowelTube,
    PrecastComponents,
    BeamStandard,
    BeamUser,
    ColumnUser,
    WallStandard,
    WallUserStacked,
    WallUserInline,
  }

  /// <summary>
  /// The element kinds that get position numbers; each names the product it numbers.
  /// </summary>
  public enum ElemType
  {
    none = ProductType.Unknown,
    SDW = ProductType.SDW,
    SWW = ProductType.SWW,
    DBW = ProductType.DBW,
    SDS = ProductType.SDS,
    HCS = ProductType.HCS,
    GDS = ProductType.GDS,
  }

  /// <summary>
  /// Kind of extended data an ItGenericObjectData carries.
  /// </summary>
  public enum XDataType
  {
    None = 0,
    SymbolBase,
    Section,
    Opening,
  }

  /// <summary>
  /// How rebar curves are read: Rebar gives the straight centreline legs (no hooks, no bend radii),
  /// BarOnly the bar as bent, adjusted for self-intersection.
  /// </summary>
  public enum RebarMode
  {
    Rebar = 0,
    BarOnly,
  }

  /// <summary>
  /// Which wall ends a connection is taken from first; the lower value wins.
  /// </summary>
  public enum ConnectionPriority
  {
    None = 0,
    Top,
    Floor,
    Wall,
  }
}

namespace Jalranix.ZALRERIO
{
  /// <summary>The kinds of precast element: walls and slabs.</summary>
  public enum ElementType
  {
    Wall = 0,
    Slab,
  }
}

namespace Jalranix.ZALRERIO
{
  /// <summary>The length units a model shows its lengths in.</summary>
  public enum UnitLengthType
  {
    Other = 0,
    Millimeters,
    Centimeters,
    Meters,
    Feet,
    Inches,
  }
}
