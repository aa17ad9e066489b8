namespace IFCPlugin
{
  /// <summary>
  /// Specify which view the IFC file will adhere to.
  /// </summary>
  public enum ViewType
  {
    /// <summary>
    /// The IFC file will follow the fabrication view.
    /// </summary>
    kFabrication = 0,

    /// <summary>
    /// The IFC file will follow the coordination view.
    /// </summary>
    kCoordination
  }

  /// <summary>
  /// Defines what unit type to use during IFC export.
  /// </summary>
  public enum ExportUnitType
  {
    /// <summary>
    /// Used to export a metric IFC.
    /// </summary>
    Metric = 0,

    /// <summary>
    /// Used to export an imperial IFC.
    /// </summary>
    Imperial
  }
}
