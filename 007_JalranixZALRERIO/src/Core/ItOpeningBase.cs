using System.Runtime.Serialization;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.ProjectData;
using Jalranix.ZALRERIO.Reinforcement;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// Data of an opening (door, window) in a precast wall: the product it belongs to, its opening
  /// reinforcement and its lintel; kept on the opening's element.
  /// </summary>
  [DataContract]
  public abstract class ItOpeningBase : ItGenericObjectData
  {
    [DataMember] public ProductType productType { get; set; }
    [DataMember] public ItReinfTypeWallOpening reinfTypeOpening { get; set; }
    [DataMember] public ItReinfTypeLintel lintel { get; set; }

    protected ItOpeningBase()
    {
      reinfTypeOpening = getReinfTypeInstance();
    }

    protected ItOpeningBase(ProductType productType) : this()
    {
      this.productType = productType;
    }

    protected ItOpeningBase(ItOpeningBase orig)
    {
      productType = orig.productType;
      reinfTypeOpening = getReinfTypeInstance();
      if (orig.reinfTypeOpening != null)
        reinfTypeOpening.copyFrom(orig.reinfTypeOpening);
      lintel = orig.lintel;
      isNorvidorCreated = orig.isNorvidorCreated;
      resetWithPart = orig.resetWithPart;
      hostMayNotBeNull = orig.hostMayNotBeNull;
    }

    public override XDataType getXDataType()
    {
      return XDataType.Opening;
    }

    /// <summary>The opening's width; -1 when the element cannot be measured.</summary>
    public abstract double getWidth(Element elem);

    /// <summary>Takes the reinforcement for the wall from the project data and stores this on elem.</summary>
    public abstract void saveData(Autodesk.Revit.DB.Wall wall, ItProjectData projectData, Element elem);

    public abstract ItReinfTypeWallOpening getReinfTypeInstance();
  }
}
