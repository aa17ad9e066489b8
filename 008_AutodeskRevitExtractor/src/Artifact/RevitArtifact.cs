/*
 * Provides serializable wrappers around Revit elements. ElementReference pairs an element with a
 * name and exposes the element's UniqueId as Guid, which is written first, then Name; the element
 * itself is not serialized. LinkedDocument captures a link instance's id, the gbXML document id of
 * the linked document, and its total transform.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Autodesk.Revit.DB;
using Newtonsoft.Json;

namespace Autodesk.RevitExtractor.Artifact
{
  [System.Diagnostics.DebuggerDisplay("{Id}: {Name}")]
  public class ElementReference<T> where T: Element
  {
    protected ElementReference(T element): this(element, element.Name)
    {}
    protected ElementReference(T element, string name)
    {
      Element = element;
      Name = name;
    }

    [JsonIgnore]
    public T Element { get; }

    [JsonProperty(Order = -100)]
    public string Guid => Element.UniqueId;

    [JsonProperty(Required = Required.Always, Order = -50)]
    public string Name { get; }

    public static ElementReference<T> Get(T element) => new ElementReference<T>(element);
  }

  public class LinkedDocument
  {
    public string DocumentId { get; private set; }
    public string InstanceId { get; private set; }
    public List<double> Transform { get; private set; }

    public LinkedDocument(RevitLinkInstance link)
    {
      InstanceId = link.UniqueId;
      DocumentId = ExportUtils.GetGBXMLDocumentId(link.GetLinkDocument()).ToString();

      Transform t = link.GetTotalTransform();
      // The twelve numbers are BasisX, BasisY, BasisZ and then Origin, each given as X, Y, Z.
      Transform = new List<double>{ t.BasisX.X, t.BasisX.Y, t.BasisX.Z, t.BasisY.X, t.BasisY.Y, t.BasisY.Z, t.BasisZ.X, t.BasisZ.Y, t.BasisZ.Z, t.Origin.X, t.Origin.Y, t.Origin.Z };
    }
  }
}
