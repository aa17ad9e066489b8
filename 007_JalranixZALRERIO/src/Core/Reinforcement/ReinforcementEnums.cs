namespace Jalranix.ZALRERIO.Reinforcement
{
  /// <summary>The kinds of reinforcement type kept in the configuration, each under its own node.</summary>
  public enum ReinforcementType
  {
    None = 0,
    WallArea,
    SlabArea,
    WallEdge,
    Window,
    Door,
    Lintel,
  }

  /// <summary>How the bars of a layer are laid out: a count, a fixed spacing or a largest spacing.</summary>
  public enum NumberOrDistance
  {
    Number = 0,
    Distance,
    MaxDistance,
  }

  /// <summary>The sides of an area a layer keeps an offset from.</summary>
  public enum OffsetArea
  {
    Start = 0,
    End,
    Bottom,
    Top,
    Sideways,
  }

  /// <summary>The kind of a layer of an area reinforcement type.</summary>
  public enum ReinfTypeTruss
  {
    Rebar = 0,
    Fabric,
    Girder,
  }
}

namespace Jalranix.ZALRERIO.Reinforcement
{
  /// <summary>Where a layer lies: the three rows of a wall (outside, centre, inside), or top or bottom of a slab.</summary>
  public enum PosReinfLayer
  {
    External = 0,
    Centre = 1,
    Internal = 2,
    Top = 3,
    Bottom = 4,
  }

  /// <summary>Which shell of the element a layer is in.</summary>
  public enum LocationReinfLayer
  {
    OutsideLayer = 0,
    Centre,
    InsideLayer,
  }

  /// <summary>The direction of the bars of a wall layer.</summary>
  public enum IronDirection
  {
    Horizontal = 0,
    Vertical,
  }

  /// <summary>The bar shapes of a wall edge (the dialog lists them from 1).</summary>
  public enum ReinfTypeWallEdge
  {
    None = 0,
    SlipIn,
    UShape,
    Stirrup,
    Straight,
  }
}

namespace Jalranix.ZALRERIO.ComboEnumeration
{
  /// <summary>The rows of a wall layer, in the order of PosReinfLayer's wall values.</summary>
  public enum RebarWallPosition
  {
    External = 0,
    Centre,
    Internal,
  }

  /// <summary>The positions of a slab layer: top (in the cast slab) or bottom (in the precast part).</summary>
  public enum RebarSlabPosition
  {
    Top = 0,
    Bottom,
  }

  /// <summary>The kinds of precast slab a floor can be made, in the order of the slab dialog.</summary>
  public enum SlabTypes
  {
    HollowCore = 0,
    Solid,
    Girder,
  }

  /// <summary>The kinds offered while girder slabs are switched off.</summary>
  public enum SlabTypesNoGirder
  {
    HollowCore = 0,
    Solid,
  }

  /// <summary>The direction of the bars of a slab layer, in the order of IronDirection.</summary>
  public enum SlabRebarDirection
  {
    Longitudinal = 0,
    Transverse,
  }
}
