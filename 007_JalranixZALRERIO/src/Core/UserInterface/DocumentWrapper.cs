using Autodesk.Revit.DB;

namespace Jalranix.ZALRERIO.UserInterface
{
  /// <summary>A document as the dialogs hold it; converts both ways with the host's Document.</summary>
  public class DocumentWrapper
  {
    public DocumentWrapper(Document doc)
    {
      this.doc = doc;
    }

    public Document doc { get; }

    public static implicit operator DocumentWrapper(Document doc)
    {
      return doc == null ? null : new DocumentWrapper(doc);
    }

    public static implicit operator Document(DocumentWrapper wrapper)
    {
      return wrapper?.doc;
    }
  }
}
