using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.Geometry;

namespace Jalranix.ZALRERIO
{
  /// <summary>An update of the precast elements of one product type in a document.</summary>
  public class ItUpdate
  {
    public ItUpdate(Document doc, ProductType productType)
    {
      this.doc = doc;
      this.productType = productType;
    }

    public Document doc { get; }
    public ProductType productType { get; }
  }

  /// <summary>A named piece of work on one element, collected before an update runs.</summary>
  public class ItToDo
  {
    public ItToDo(Document doc, string name)
    {
      this.doc = doc;
      this.name = name;
    }

    public Document doc { get; }
    public string name { get; }

    /// <summary>The element the work is on.</summary>
    public RevitElement<Element> elemInfo { get; set; }
  }

  /// <summary>One edge of a precast element and how it connects.</summary>
  public class ItConnectionEdge
  {
    public ItGeLineSeg3d edge { get; set; }
    public ConnectionPriority priority { get; set; }
  }
}
