using System.Runtime.Serialization;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Config;

namespace Jalranix.ZALRERIO.Reinforcement
{
  /// <summary>
  /// The reinforcement of a wall opening: the type's name and the wall thickness range it is meant
  /// for (a type applies when minThickness &lt;= wall width &lt; maxThickness).
  /// </summary>
  [DataContract]
  public class ItReinfTypeWallOpening : ItReinfType
  {
    [DataMember] public double minThickness { get; set; }
    [DataMember] public double maxThickness { get; set; } = double.MaxValue;

    public bool appliesTo(double wallWidth)
    {
      return wallWidth >= minThickness - ItConstants.Epsilon && wallWidth < maxThickness;
    }

    public ItReinfTypeWallOpening() { }
    public ItReinfTypeWallOpening(ItCfgNode node, Document doc) : base(node, doc) { }

    /// <summary>The bars along the opening's edges and the slanted bars at its corners.</summary>
    [DataMember] public ItOpeningEdgeIron parallelEdgeIrons { get; set; } = new ItOpeningEdgeIron { typeEdgeIron = ItOpeningEdgeIron.TypeEdgeIron.ParallelEdge };
    [DataMember] public ItOpeningEdgeIron diagonalEdgeIrons { get; set; } = new ItOpeningEdgeIron { typeEdgeIron = ItOpeningEdgeIron.TypeEdgeIron.ParallelSlanted };

    /// <summary>The edge bars work in the type's document.</summary>
    [IgnoreDataMember]
    public override Document doc
    {
      get { return base.doc; }
      set { base.doc = parallelEdgeIrons.doc = diagonalEdgeIrons.doc = value; }
    }

    public virtual void copyFrom(ItReinfTypeWallOpening other)
    {
      copyFrom((ItReinfType)other);
    }
  }

  [DataContract]
  public class ItReinfTypeDoor : ItReinfTypeWallOpening
  {
    public ItReinfTypeDoor() { }
    public ItReinfTypeDoor(ItCfgNode node, Document doc) : base(node, doc) { }
  }

  [DataContract]
  public class ItReinfTypeWindowOpening : ItReinfTypeWallOpening
  {
    public ItReinfTypeWindowOpening() { }
    public ItReinfTypeWindowOpening(ItCfgNode node, Document doc) : base(node, doc) { }
  }

  /// <summary>
  /// The lintel over an opening, chosen by the opening's width (minWidth &lt;= width &lt; maxWidth).
  /// </summary>
  [DataContract]
  public class ItReinfTypeLintel : ItReinfType
  {
    public ItReinfTypeLintel() { }
    public ItReinfTypeLintel(ItCfgNode node, Document doc) : base(node, doc) { }

    [DataMember] public double minWidth { get; set; }
    [DataMember] public double maxWidth { get; set; } = double.MaxValue;
    /// <summary>Width of the lintel's bearing on each side of the opening.</summary>
    [DataMember] public double bearingWidth { get; set; }
    [DataMember] public double lintelHeight { get; set; }
    /// <summary>The lintel reaches up to the top edge of the wall.</summary>
    [DataMember] public bool heightToTopEdge { get; set; }
    [DataMember] public ItLintelBars rebarAreaTop { get; set; } = new ItLintelBars();
    [DataMember] public ItLintelBars rebarAreaBottom { get; set; } = new ItLintelBars();
    [DataMember] public ItLintelStirrups rebarRectStirrups { get; set; } = new ItLintelStirrups();
  }

  /// <summary>A row of straight lintel bars: bar type, count and how far they reach past the opening.</summary>
  [DataContract]
  public class ItLintelBars : ItBase
  {
    [DataMember] public string ironType { get; set; } = string.Empty;
    [DataMember] public int number { get; set; }
    [DataMember] public double excess { get; set; }
  }

  /// <summary>The stirrups of a lintel: bar type, shape, its four shape parameters and their spacing.</summary>
  [DataContract]
  public class ItLintelStirrups : ItBase
  {
    [DataMember] public string ironType { get; set; } = string.Empty;
    [DataMember] public string stirrupProfile { get; set; } = string.Empty;
    [DataMember] public string[] profileParam { get; set; } = { string.Empty, string.Empty, string.Empty, string.Empty };
    [DataMember] public double distanceStirrups { get; set; }
  }
}
