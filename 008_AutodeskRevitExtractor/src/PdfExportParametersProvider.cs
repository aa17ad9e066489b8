/*
 * Supplies parameters for view regions and elements to a PDF export through the
 * IPDFParametersProvider callbacks, and collects side data along the way. The view-region overload
 * records its viewport as current. It returns the viewport's UniqueId together with the display
 * unit and the region transform. The element overload relies on that current viewport. It resolves
 * the element, inside a linked document when a link instance id is given, and records it under the
 * sheet or view that anchors the viewport. It then returns the entity id found by the database
 * manager. OnPageSize stores the media box of each view.
 */
using RVT2LMV;
using Autodesk.Revit.DB;
using log4net;
using System.Collections.Generic;

namespace Autodesk.RevitExtractor
{
  class PdfExportParametersProvider : IPDFParametersProvider
  {
    // Mapping from viewable uniqueId (viewport) to element (node) uniqueIds
    public Dictionary<string,HashSet<string>> ViewUniqId2ElemUniqIdsMap { get; }

    // Mapping from viewable long id to (width,height)
    public Dictionary<long, double[]> PageSizeMap { get; }

    // Revit display unit
    private const string ImperialUnit = "inches";
    private const string MetricUnit = "mm";

    // Custom parameter keys
    private const string ViewRegionPropertyUnitKey = "UNITS";
    private const string ViewRegionPropertyTransformKey = "VP";

    private readonly ILog _log = LogManager.GetLogger(typeof(PdfExportParametersProvider));
    
    private IDbManagerBase _dbManager;

    /// <summary>
    /// Holds the viewport from the most recent view-region call; it stays invalid until the first
    /// such call.
    /// </summary>
    private ElementId _currentViewportId = ElementId.InvalidElementId;

    public PdfExportParametersProvider(IDbManagerBase db)
    {
      ViewUniqId2ElemUniqIdsMap = new Dictionary<string, HashSet<string>>();
      PageSizeMap = new Dictionary<long, double[]>();
      _dbManager = db;
    }

    /// <summary>
    /// Without a database manager, the element overload returns null before recording anything, so
    /// only view regions and page sizes are collected.
    /// </summary>
    public PdfExportParametersProvider()
    {
      ViewUniqId2ElemUniqIdsMap = new Dictionary<string, HashSet<string>>();
      PageSizeMap = new Dictionary<long, double[]>();
      _dbManager = null;

    }
    
    /// <summary>
    /// Creates a view's set on first use; a repeated element id for the same view collapses in the
    /// HashSet.
    /// </summary>
    private void RecordToViewElementMap(string viewUniqId, string elemUniqId)
    {
      if (!ViewUniqId2ElemUniqIdsMap.ContainsKey(viewUniqId))
      {
        var hashset = new HashSet<string>();
        ViewUniqId2ElemUniqIdsMap.Add(viewUniqId, hashset);
      }

      ViewUniqId2ElemUniqIdsMap[viewUniqId].Add(elemUniqId);
    }

    public void OnPageSize(ElementId viewId, BoundingBoxUV mediaBox)
    {
      // Stored as min U, min V, max U, max V and keyed by the view's 64-bit id; a later call for
      // the same view overwrites the entry.
      double[] tmpPSize = new double[] { mediaBox.Min.U, mediaBox.Min.V, mediaBox.Max.U, mediaBox.Max.V };
      PageSizeMap[RevitIdUtils.ElementIdToInt64(viewId)] = tmpPSize; 
    }

    public PDFParameter ProvideParameter(Document document, ElementId viewId, int viewRegionIndex, ElementId viewportId, Transform viewRegionTransform)
    {
      if (document == null || viewId == null || viewId.IsInvalid() || viewportId == null || viewportId.IsInvalid())
      {
        _log.Error("Cannot get view region/viewport from the document.");
        return null;
      }
      // This is set before the later checks, so element callbacks for this region anchor on this
      // viewport even when this call returns null.
      _currentViewportId = viewportId;

      // A null region transform is passed on as the identity.
      var transform = viewRegionTransform ?? Transform.Identity;

      // Imperial is the default, so an unknown unit system falls back to inches with a warning.
      string unit = ImperialUnit;
      switch (document.DisplayUnitSystem)
      {
        case DisplayUnit.METRIC:
          unit = MetricUnit;
          break;
        case DisplayUnit.IMPERIAL:
          unit = ImperialUnit;
          break;
        default:
          _log.Warn(string.Format("Unknown document display unit system {0}. Use imperial instead.", document.DisplayUnitSystem));
          break;
      }

      PDFParameterDictionary dict = new PDFParameterDictionary();
      dict.SetValue(ViewRegionPropertyUnitKey, unit);
      dict.SetValue(ViewRegionPropertyTransformKey, transform);
      var viewport = document.GetElement(_currentViewportId);
      if (viewport == null)
      {
        _log.Error(string.Format("viewport({0}) not found in document.", _currentViewportId));
        return null;
      }

      // The parameter is keyed by the viewport's UniqueId, not by the view id.
      return new PDFParameter(viewport.UniqueId, dict);
    }

    public PDFParameter ProvideParameter(Document document, ElementId elemId, ElementId linkInstanceId, ElementId viewId)
    {

      if (_dbManager == null)
      {
        return null;
      }

      if (document == null || elemId == null || elemId.IsInvalid())
      {
        _log.Error("Cannot get element from document.");
        return null;
      }

      // Find corresponding element or link instance
      Element elem = null;
      RevitLinkInstance link = null;
      // A valid link instance id means elemId belongs to the linked document, so the element is
      // looked up there instead of in the host.
      if(linkInstanceId != null && linkInstanceId.IsValid())
      {
        // Recursive case
        link = document.GetElement(linkInstanceId) as RevitLinkInstance;
        if (link == null)
        {
          _log.Error("Cannot get link element from document.");
          return null;
        }

        Document doc = link.GetLinkDocument();
        if (doc == null)
        {
          _log.Error("Cannot get link document.");
          return null;
        }

        elem = doc.GetElement(elemId);
      }
      else
      {
        // Base case
        elem = document.GetElement(elemId);
      }

      if (elem == null)
      {
        _log.Error("Cannot get element from document.");
        return null;
      }

      // The link stays null for host elements and is set only in the linked case above.
      var uniqueId = RevitIdUtils.GenerateGlobalUniqueId(link, elem);
      if (uniqueId == null)
      {
        _log.Error(string.Format("Cannot get element {0} (for link instance {1}) in the document.", elemId.Value, linkInstanceId?.Value));
        return null;
      }

      Element anchor = null;
      // When no Viewport is found for the current id, for example before any view-region call, the
      // viewId argument serves as the anchor.
      Viewport v = document.GetElement(_currentViewportId) as Viewport;
      if (v != null)
      {
        // A viewport placed on a sheet is anchored to the sheet; otherwise it is anchored to its
        // own view.
        anchor = v.SheetId.IsValid() ? document.GetElement(v.SheetId) : document.GetElement(v.ViewId);
      }
      else
      {
        anchor = document.GetElement(viewId);
      }

      if (anchor != null)
      {
        RecordToViewElementMap(anchor.UniqueId, uniqueId);
      }

      // Search for link instance
      long entityId = _dbManager.FindEntityId(uniqueId);
      // The element is recorded in the view map above even when this lookup fails; only elements
      // the database manager knows receive a parameter, keyed by entity id and carrying no values.
      if (IDbManagerBase.InvalidEntityId != entityId)
      {
        return new PDFParameter(entityId.ToString(), null);
      }

      _log.Error($"Can not find an entity with key {uniqueId}, element:{elemId.Value}, linkInstanceId:{linkInstanceId?.Value}!");
      return null;
    }
  }

}
