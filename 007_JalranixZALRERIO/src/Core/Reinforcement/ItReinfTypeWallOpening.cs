using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Reinforcement
{
  /// <summary>
  /// The reinforcement of a wall opening: the type's name and the wall thickness range it is meant
  /// for (a type applies when minThickness &lt;= wall width &lt; maxThickness).
  /// </summary>
  [DataContract]
  public class ItReinfTypeWallOpening : ItBase
  {
    [DataMember] public string name { get; set; } = string.Empty;
    [DataMember] public double minThickness { get; set; }
    [DataMember] public double maxThickness { get; set; } = double.MaxValue;

    public bool appliesTo(double wallWidth)
    {
      return wallWidth >= minThickness - ItConstants.Epsilon && wallWidth < maxThickness;
    }

    public virtual void copyFrom(ItReinfTypeWallOpening other)
    {
      name = other.name;
      minThickness = other.minThickness;
      maxThickness = other.maxThickness;
    }
  }

  [DataContract]
  public class ItReinfTypeDoor : ItReinfTypeWallOpening
  {
  }

  [DataContract]
  public class ItReinfTypeWindowOpening : ItReinfTypeWallOpening
  {
  }

  /// <summary>
  /// The lintel over an opening, chosen by the opening's width (minWidth &lt;= width &lt; maxWidth).
  /// </summary>
  [DataContract]
  public class ItReinfTypeLintel : ItBase
  {
    [DataMember] public string name { get; set; } = string.Empty;
    [DataMember] public double minWidth { get; set; }
    [DataMember] public double maxWidth { get; set; } = double.MaxValue;
  }
}
