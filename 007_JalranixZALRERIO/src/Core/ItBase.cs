using System;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// Base of every object stored on an element (DataStoreExtensions.save / load). The static guid
  /// names the storage schema; derived types may declare their own.
  /// </summary>
  [DataContract]
  public class ItBase : IExtensibleDataObject
  {
    [IgnoreDataMember]
    public static readonly Guid guid = new Guid("FAE93AA9-468B-4F85-9617-B4573D84C954");

    public ExtensionDataObject ExtensionData { get; set; }
  }

  /// <summary>
  /// Data the add-in keeps on an element it made or manages.
  /// </summary>
  [DataContract]
  public class ItGenericObjectData : ItBase
  {
    /// <summary>Made by the add-in (not by the user).</summary>
    [DataMember]
    public bool isNorvidorCreated { get; set; }

    /// <summary>Reset when the part it belongs to is reset.</summary>
    [DataMember]
    public bool resetWithPart { get; set; }

    /// <summary>The element needs a host element.</summary>
    [DataMember]
    public bool hostMayNotBeNull { get; set; }

    public virtual XDataType getXDataType()
    {
      return XDataType.None;
    }
  }
}
