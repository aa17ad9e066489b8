using Autodesk.Revit.DB;

namespace Jalranix.ZALRERIO.Events
{
  /// <summary>Arguments of an event the add-in raises for itself (not for the host).</summary>
  public interface IInternalEventArgs
  {
    Document Document { get; }
  }
}

namespace Jalranix.ZALRERIO.ShopDrawing.Events
{
  /// <summary>Arguments of the add-in's shop-drawing events: the sheet they are about.</summary>
  public interface IShopDrawingIntEventArgs
  {
    ElementId SheetId { get; }
  }

  /// <summary>A viewport on a shop drawing: its view and where it sits on the sheet.</summary>
  public class ViewportData
  {
    public ElementId ViewId { get; set; }
    public XYZ Center { get; set; }
  }
}

namespace Jalranix.ZALRERIO.MachineData
{
  using System.IO;

  /// <summary>How existing target files of a CAM export are treated.</summary>
  public enum CamIntOverwriteMode
  {
    Overwrite = 0,
    Skip,
    Rename,
  }

  /// <summary>The CAM file formats (one flag each).</summary>
  public enum CamFileFormat
  {
    None = 0,
    Pxml13,
    UniCam52,
    UniCam6,
    Uxml,
  }

  /// <summary>The options of a CAM export, as the exporter reads them.</summary>
  public interface ICamExportIntOptions
  {
    bool MultipleElementsInOneFile { get; }
    CamIntOverwriteMode OverwriteMode { get; }
    DirectoryInfo TargetDirectory { get; }
    bool SubdirectoryPerProductType { get; }
    bool ExportPxml13 { get; }
    bool ExportUniCam52 { get; }
    bool ExportUniCam6 { get; }
    bool ExportUxml { get; }
    bool ExportRebarWithGenCam { get; }
    double ProductionTableWidth { get; }
  }
}
