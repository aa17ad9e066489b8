/*
 * Section data kept as a data contract, carrying a level uid and three flags that both
 * construction and deserialization set to true.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Jalranix.ZALRERIO.ProjectData;
using static JalranixLocalisation.Localisation;

namespace Jalranix.ZALRERIO
{
  [DataContract]
  public class ItSectionData : ItGenericObjectData
  {
    [DataMember]
    public String levelUid { get; set; }
    public ItSectionData()
    {
      isNorvidorCreated = true;
      resetWithPart = true;
      hostMayNotBeNull = true;
    }

    /// <summary>
    /// Data-contract deserialization does not run the constructor, so the same flags are set again
    /// here.
    /// </summary>
    [OnDeserialized]
    public void onDeserialized(StreamingContext context)
    {
      isNorvidorCreated = true;
      resetWithPart = true;
      hostMayNotBeNull = true;
    }
    public override XDataType getXDataType()
    {
      return XDataType.Section;
    }
  }
}
