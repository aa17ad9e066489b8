using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Config;

namespace Jalranix.ZALRERIO.Reinforcement
{
  /// <summary>
  /// A reinforcement type of the configuration: its name and data, kept as a "ReinforcementType"
  /// node (its members as children, see ItCfgSerializer) under the node of its kind.
  /// </summary>
  [DataContract]
  public abstract class ItReinfType : ItBase
  {
    public const string NodeName = "ReinforcementType";

    /// <summary>The name shown for a type the user set on one element only.</summary>
    public static readonly string _lclStrUserDefinedReinf = JalranixLocalisation.Localisation.Localise("lclStrUserDefinedReinf");

    protected ItReinfType() { }

    protected ItReinfType(ItCfgNode node, Document doc)
    {
      this.doc = doc;
    }

    [DataMember(Name = "Name")]
    public string nameReinfType { get; set; } = string.Empty;

    [IgnoreDataMember]
    public virtual Document doc { get; set; }

    public void setDocument(Document doc)
    {
      this.doc = doc;
    }

    /// <summary>Reads the type from its node; the kind is that of the node it was found under.</summary>
    public virtual void readFromConfig(ItCfgNode node, ReinforcementType reinfType)
    {
      ItCfgSerializer.read(this, node);
    }

    /// <summary>Reads the type of that name from the node of its kind; false when it has none.</summary>
    public bool readFromConfig(string name, ItCfgNode parent)
    {
      var node = parent?.getNamedChildren(NodeName).FirstOrDefault(n => n["Name"]?.value == name);
      if (node == null)
        return false;
      readFromConfig(node, ReinforcementType.None);
      return true;
    }

    /// <summary>Same kind and same data; the names may differ.</summary>
    public override bool Equals(object obj)
    {
      var other = obj as ItReinfType;
      if (other == null || other.GetType() != GetType())
        return false;
      ItCfgNode a = new ItCfgNode(NodeName), b = new ItCfgNode(NodeName);
      ItCfgSerializer.write(this, a);
      ItCfgSerializer.write(other, b);
      a.removeChildren("Name");
      b.removeChildren("Name");
      return new ItXmlConfig(a).ToString() == new ItXmlConfig(b).ToString();
    }

    public override int GetHashCode() => GetType().GetHashCode();

    /// <summary>Writes the type into the node of its name under the parent (made when missing); returns that node.</summary>
    public virtual ItCfgNode writeToConfig(ItCfgNode parent)
    {
      if (parent == null)
        return null;
      var node = parent.getNamedChildren(NodeName).FirstOrDefault(n => n["Name"]?.value == nameReinfType) ?? parent.appendChild(NodeName);
      ItCfgSerializer.write(this, node);
      return node;
    }

    /// <summary>Takes over the data of another type of the same kind.</summary>
    public virtual void copyFrom(ItReinfType other)
    {
      var node = new ItCfgNode(NodeName);
      ItCfgSerializer.write(other, node);
      ItCfgSerializer.read(this, node);
      nameReinfType = other.nameReinfType;
      if (doc == null)
        doc = other.doc;
    }
  }

  /// <summary>An area reinforcement type: its layers (bars, meshes, girders) in order.</summary>
  [DataContract]
  public class ItReinfTypeArea : ItReinfType
  {
    public ItReinfTypeArea() { }
    public ItReinfTypeArea(ItCfgNode node, Document doc) : base(node, doc) { }

    [DataMember] public List<ItReinfLayer> layers { get; set; } = new List<ItReinfLayer>();

    public override void readFromConfig(ItCfgNode node, ReinforcementType reinfType)
    {
      base.readFromConfig(node, reinfType);
      foreach (var layer in layers)
        layer.setDocument(doc);
    }
  }

  [DataContract]
  public class ItReinfTypeAreaWall : ItReinfTypeArea
  {
    public ItReinfTypeAreaWall() { }
    public ItReinfTypeAreaWall(ItCfgNode node, Document doc) : base(node, doc) { }
  }

  [DataContract]
  public class ItReinfTypeAreaSlab : ItReinfTypeArea
  {
    public ItReinfTypeAreaSlab() { }
    public ItReinfTypeAreaSlab(ItCfgNode node, Document doc) : base(node, doc) { }
  }

  /// <summary>The bars at a wall's free edge: their shape, bar type, layers, overlap and the cut-out they leave.</summary>
  [DataContract]
  public class ItReinfTypeWallEdge : ItReinfType
  {
    public ItReinfTypeWallEdge() { }
    public ItReinfTypeWallEdge(ItCfgNode node, Document doc) : base(node, doc) { }

    [DataMember] public ReinfTypeWallEdge edgeWallReinfType { get; set; } = ReinfTypeWallEdge.SlipIn;
    [DataMember] public string ironType { get; set; } = string.Empty;
    [DataMember] public int numberLayers { get; set; } = 1;
    [DataMember] public double overlapping { get; set; }
    [DataMember] public double cutOutDimension { get; set; }
  }

  /// <summary>A lintel made of a lattice girder family placed over the opening.</summary>
  [DataContract]
  public class ItReinfTypeLintelGirder : ItReinfTypeLintel
  {
    public ItReinfTypeLintelGirder() { }
    public ItReinfTypeLintelGirder(ItCfgNode node, Document doc) : base(node, doc) { }

    [DataMember] public string family { get; set; } = string.Empty;
    [DataMember] public string familyType { get; set; } = string.Empty;
    [DataMember] public double distToOpening { get; set; }
  }

  /// <summary>The reinforcement type chosen by default for a range (wall thickness or opening width: from &lt;= x &lt; to).</summary>
  [DataContract]
  public class ItDefReinfType : ItBase
  {
    public ItDefReinfType() { }

    public ItDefReinfType(double from, double to, string reinfType)
    {
      _from = from;
      this.to = to;
      this.reinfType = reinfType;
    }

    [DataMember(Name = "From")] public double _from { get; set; }
    [DataMember(Name = "To")] public double to { get; set; }
    [DataMember(Name = "ReinforcementType")] public string reinfType { get; set; } = string.Empty;
  }

  /// <summary>The default reinforcement types of a wall product, one list per kind.</summary>
  [DataContract]
  public class ItDefReinfTypesWall : ItBase
  {
    [DataMember] public List<ItDefReinfType> Area { get; set; } = new List<ItDefReinfType>();
    [DataMember] public List<ItDefReinfType> Edge { get; set; } = new List<ItDefReinfType>();
    [DataMember] public List<ItDefReinfType> Door { get; set; } = new List<ItDefReinfType>();
    [DataMember] public List<ItDefReinfType> Window { get; set; } = new List<ItDefReinfType>();
    [DataMember] public List<ItDefReinfType> Lintel { get; set; } = new List<ItDefReinfType>();

    public List<ItDefReinfType> get(ReinforcementType reinfType)
    {
      switch (reinfType)
      {
        case ReinforcementType.WallArea: return Area;
        case ReinforcementType.WallEdge: return Edge;
        case ReinforcementType.Door: return Door;
        case ReinforcementType.Window: return Window;
        case ReinforcementType.Lintel: return Lintel;
        default: throw new System.ArgumentOutOfRangeException(nameof(reinfType), reinfType, null);
      }
    }

    public void readFromConfig(ItCfgNode node)
    {
      if (node != null)
        ItCfgSerializer.read(this, node);
    }

    public void writeToConfig(ItCfgNode node)
    {
      if (node != null)
        ItCfgSerializer.write(this, node);
    }
  }

  /// <summary>A layer of an area reinforcement type: where it lies and in which shell.</summary>
  [DataContract]
  public abstract class ItReinfLayer : ItBase
  {
    [IgnoreDataMember] public Document doc { get; set; }
    [DataMember] public PosReinfLayer posReinfLayer { get; set; }
    [DataMember] public LocationReinfLayer locationOfReinfLayer { get; set; } = LocationReinfLayer.Centre;

    public virtual void setDocument(Document doc)
    {
      this.doc = doc;
    }

    /// <summary>Offers the shells a layer can be in (a wall's three, a slab's centre) and selects the layer's.</summary>
    public void PopulatePosLayerCombo(bool isWall, ref System.Windows.Forms.ComboBox combo)
    {
      var values = isWall
        ? new[] { LocationReinfLayer.OutsideLayer, LocationReinfLayer.Centre, LocationReinfLayer.InsideLayer }
        : new[] { LocationReinfLayer.Centre };
      combo.DisplayMember = "Text";
      combo.ValueMember = "Value";
      combo.DataSource = values.Select(v => new { Text = JalranixLocalisation.Localisation.Localise("LocationReinfLayer." + v), Value = v }).ToList();
      combo.SelectedValue = values.Contains(locationOfReinfLayer) ? locationOfReinfLayer : values[0];
    }

    protected static Dictionary<OffsetArea, double> noOffsets() =>
      System.Enum.GetValues(typeof(OffsetArea)).Cast<OffsetArea>().ToDictionary(o => o, o => 0.0);
  }

  /// <summary>A layer of bars: the bars on the outside and on the inside of the row.</summary>
  [DataContract]
  public class ItReinfLayerBars : ItReinfLayer
  {
    [DataMember] public ItRebarArea ironsOutside { get; set; } = new ItRebarArea();
    [DataMember] public ItRebarArea ironsInside { get; set; } = new ItRebarArea();
    /// <summary>The bars are turned into welded meshes (see the welded-mesh rules).</summary>
    [DataMember] public bool ConvertToCFS { get; set; }

    public override void setDocument(Document doc)
    {
      base.setDocument(doc);
      ironsOutside.doc = doc;
      ironsInside.doc = doc;
    }
  }

  [DataContract]
  public class ItReinfLayerBarsSlab : ItReinfLayerBars
  {
    public ItReinfLayerBarsSlab() { posReinfLayer = PosReinfLayer.Top; }
  }

  /// <summary>A layer of one welded mesh type with its offsets from the area's sides.</summary>
  [DataContract]
  public class ItReinfLayerMesh : ItReinfLayer
  {
    [DataMember] public string meshType { get; set; } = string.Empty;
    [DataMember] public Dictionary<OffsetArea, double> offset { get; set; } = noOffsets();
  }

  [DataContract]
  public class ItReinfLayerMeshSlab : ItReinfLayerMesh
  {
    public ItReinfLayerMeshSlab() { posReinfLayer = PosReinfLayer.Top; }
  }

  /// <summary>A layer of lattice girders: the girder family and type and how they are laid out.</summary>
  [DataContract]
  public class ItReinfLayerGirder : ItReinfLayer
  {
    [DataMember] public string girderName { get; set; } = string.Empty;
    [DataMember] public string girderType { get; set; } = string.Empty;
    [DataMember] public NumberOrDistance numberOrDistance { get; set; } = NumberOrDistance.Distance;
    [DataMember] public int number { get; set; }
    [DataMember] public double distance { get; set; }
    [DataMember] public double maxDistance { get; set; }
    [DataMember] public Dictionary<OffsetArea, double> offset { get; set; } = noOffsets();
  }

  [DataContract]
  public class ItReinfLayerGirderWall : ItReinfLayerGirder
  {
    [DataMember] public double MinimumLength { get; set; } = 0.1 * ItConstants.FeetPerMeter;
    [DataMember] public double DistanceToOpening { get; set; } = 0.05 * ItConstants.FeetPerMeter;
  }

  [DataContract]
  public class ItReinfLayerGirderSlab : ItReinfLayerGirder
  {
    public ItReinfLayerGirderSlab() { posReinfLayer = PosReinfLayer.Top; }

    /// <summary>Girders run through openings instead of stopping at them.</summary>
    [DataMember] public bool OpeningPassthrough { get; set; }
    [DataMember] public double OpeningOffsetA { get; set; }
    [DataMember] public double OpeningOffsetB { get; set; }
  }

  /// <summary>Bars of one direction over an area: bar type, direction, layout and offsets.</summary>
  [DataContract]
  public class ItRebarArea : ItBase
  {
    public ItRebarArea() { }

    /// <summary>A copy to edit; copyFrom takes the edits back.</summary>
    public ItRebarArea(ItRebarArea other)
    {
      copyFrom(other);
    }

    [IgnoreDataMember] public Document doc { get; set; }
    [DataMember] public string ironType { get; set; } = string.Empty;
    [DataMember] public IronDirection ironDirection { get; set; }
    [DataMember] public NumberOrDistance numberOrDistance { get; set; } = NumberOrDistance.Distance;
    [DataMember] public int number { get; set; }
    [DataMember] public double distance { get; set; }
    [DataMember] public double maxDistance { get; set; }
    [DataMember] public Dictionary<OffsetArea, double> offset { get; set; } = System.Enum.GetValues(typeof(OffsetArea)).Cast<OffsetArea>().ToDictionary(o => o, o => 0.0);

    public void copyFrom(ItRebarArea other)
    {
      doc = other.doc;
      ironType = other.ironType;
      ironDirection = other.ironDirection;
      numberOrDistance = other.numberOrDistance;
      number = other.number;
      distance = other.distance;
      maxDistance = other.maxDistance;
      offset = new Dictionary<OffsetArea, double>(other.offset);
    }
  }

  /// <summary>The bars at an opening: along its edges or slanted at its corners.</summary>
  [DataContract]
  public class ItOpeningEdgeIron : ItBase
  {
    public enum TypeEdgeIron
    {
      ParallelEdge = 0,
      ParallelSlanted,
    }

    [IgnoreDataMember] public Document doc { get; set; }
    [DataMember] public TypeEdgeIron typeEdgeIron { get; set; }
    [DataMember] public string ironType { get; set; } = string.Empty;
    [DataMember] public int numberLayers { get; set; } = 1;
    [DataMember] public int numberIrons { get; set; } = 1;
    [DataMember] public double distanceToOpening { get; set; }
    [DataMember] public double excess { get; set; }
  }

  /// <summary>Makes the layers and the default area types the dialogs start from.</summary>
  public static class ReinforcementFactory
  {
    public static ItReinfLayer getWallLayerInstance(ReinfTypeTruss reinfType, Document doc)
    {
      ItReinfLayer layer;
      switch (reinfType)
      {
        case ReinfTypeTruss.Rebar: layer = new ItReinfLayerBars(); break;
        case ReinfTypeTruss.Fabric: layer = new ItReinfLayerMesh(); break;
        default: layer = new ItReinfLayerGirderWall(); break;
      }
      layer.setDocument(doc);
      return layer;
    }

    public static ItReinfLayer getSlabLayerInstance(ReinfTypeTruss reinfType, Document doc)
    {
      ItReinfLayer layer;
      switch (reinfType)
      {
        case ReinfTypeTruss.Rebar: layer = new ItReinfLayerBarsSlab(); break;
        case ReinfTypeTruss.Fabric: layer = new ItReinfLayerMeshSlab(); break;
        default: layer = new ItReinfLayerGirderSlab(); break;
      }
      layer.setDocument(doc);
      return layer;
    }

    /// <summary>An area type of the product with one layer of bars (a girder layer for girder products).</summary>
    public static ItReinfTypeArea getDefaultReinfType(ProductType productType, Document doc, string name)
    {
      bool slab = productType == ProductType.SDS || productType == ProductType.HCS || productType == ProductType.GDS;
      ItReinfTypeArea type = slab ? (ItReinfTypeArea)new ItReinfTypeAreaSlab() : new ItReinfTypeAreaWall();
      type.nameReinfType = name;
      type.doc = doc;
      var kind = productType == ProductType.GDS || productType == ProductType.DBW ? ReinfTypeTruss.Girder : ReinfTypeTruss.Rebar;
      type.layers.Add(slab ? getSlabLayerInstance(kind, doc) : getWallLayerInstance(kind, doc));
      return type;
    }
  }
}
