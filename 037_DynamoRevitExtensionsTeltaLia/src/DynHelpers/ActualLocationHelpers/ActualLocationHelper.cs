namespace DynamoRevitExtensionsTeltaLia.DynHelpers.ActualLocationHelpers {
  using Autodesk.DesignScript.Geometry;
  using Autodesk.Revit.DB;
  using Revit.Elements;
  using RevitServices.Persistence;

  /// <summary>
  /// Class <c>ActualLocationHelper</c> is the base class to get the actual location of an element.
  /// beta testing
  /// </summary>
  public abstract class ActualLocationHelper {
    /// <summary>
    /// Constructor of ActualLocationHelper.
    /// </summary>
    internal ActualLocationHelper( Revit.Elements.Element element ) {
      // The Dynamo wrapper and the Revit element are both kept; the Revit one is looked up by
      // unique id in the current document.
      _element = element;
      _elementRvt = Document.GetElement( element.UniqueId );
      // Stays null for elements that are not family instances, and subclasses that use it assume
      // an instance.
      _familyInstance = _elementRvt is Autodesk.Revit.DB.FamilyInstance ? _elementRvt as Autodesk.Revit.DB.FamilyInstance : null;
    }

    private readonly Revit.Elements.Element _element;

    private Autodesk.Revit.DB.Element _elementRvt;
    private Autodesk.Revit.DB.FamilyInstance _familyInstance;

    public Revit.Elements.Element Element { get => _element; }
    public Autodesk.Revit.DB.Element RVTElement { get => _elementRvt; }
    public Autodesk.Revit.DB.FamilyInstance FamilyInstance { get => _familyInstance; }
    /// <summary>
    /// Always reads the document that is current at the time of the call, not the one the element
    /// came from.
    /// </summary>
    public static Autodesk.Revit.DB.Document Document => DocumentManager.Instance.CurrentDBDocument;

    /// <summary>
    /// Method <c>GetActualLocation</c>.
    /// Returns an appropriate actual location.
    /// Raises an exception if the element is not supported.
    /// </summary>
    /// <returns name="geometry">(Curve or Surface or Solid).</returns>
    /// <exception cref="System.Exception">Element not supported.</exception>
    public abstract Geometry GetActualLocation();

    /// <summary>
    /// Method <c>HasActualLocation</c>.
    /// Returns True if element has an Actual Location
    /// Returns False if element has no Actual Location or if element is not supported.
    /// </summary>
    /// <returns name="hasActualLocation">(bool).</returns>
    public abstract bool HasActualLocation();
  }
}
