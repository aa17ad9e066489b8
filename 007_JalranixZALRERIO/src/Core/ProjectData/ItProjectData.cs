using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Autodesk.Revit.DB;

namespace Jalranix.ZALRERIO.ProjectData
{
  /// <summary>
  /// Project data of one product type: the start position numbers per level.
  /// </summary>
  public interface IItProjDataProductType
  {
    ElemType elementType { get; }

    /// <summary>Level name, elevation, start position number, locked.</summary>
    List<Tuple<string, double, int, bool>> startPositionsNumber2 { get; }
  }

  [DataContract]
  public class ItProjDataProductType : ItBase, IItProjDataProductType
  {
    [DataMember] public ProductType productType { get; set; }

    [DataMember] List<Tuple<string, double, int, bool>> m_startPositions = new List<Tuple<string, double, int, bool>>();

    public ElemType elementType => (ElemType)productType;

    public List<Tuple<string, double, int, bool>> startPositionsNumber2
    {
      get { return m_startPositions ?? (m_startPositions = new List<Tuple<string, double, int, bool>>()); }
    }
  }

  /// <summary>
  /// The precast settings of one project: the data of each product type. One instance per
  /// document, made on first use and kept for the session.
  /// </summary>
  [DataContract]
  public class ItProjectData : ItBase
  {
    [IgnoreDataMember]
    public static new readonly Guid guid = new Guid("F4C29204-8690-4B24-9AF3-25C2E22F4701");

    static readonly Dictionary<Document, ItProjectData> s_instances = new Dictionary<Document, ItProjectData>(RvtComparer.DocumentEqualityComparer);

    [DataMember] List<ItProjDataProductType> m_productData = new List<ItProjDataProductType>();

    [IgnoreDataMember]
    public Document doc { get; set; }

    public ItProjectData()
    {
      m_productData.Add(new ItProjDataWallSD());
      m_productData.Add(new ItProjDataWallSW());
      m_productData.Add(new ItProjDataWallDB());
      foreach (var productType in new[] { ProductType.SDS, ProductType.HCS, ProductType.GDS })
        m_productData.Add(new ItProjDataProductType { productType = productType });
    }

    /// <summary>The project data of the document, made with the defaults on first use.</summary>
    public static ItProjectData Instance(Document doc)
    {
      ItProjectData data;
      if (!s_instances.TryGetValue(doc, out data))
      {
        data = new ItProjectData { doc = doc };
        s_instances[doc] = data;
      }
      return data;
    }

    /// <summary>The data of one product type, or null when the project has none.</summary>
    public ItProjDataProductType getProjData(ProductType productType)
    {
      return m_productData?.FirstOrDefault(d => d.productType == productType);
    }

    public ItProjDataProductType getProjData(ElemType elemType)
    {
      return getProjData((ProductType)elemType);
    }
  }
}
