using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Jalranix.ZALRERIO
{
  /// <summary>The add-in's failures, by message key: each posted one is kept (with its element) and written to the trace.</summary>
  public static class ItFailures
  {
    public const string InvalidPartReinforcement = "failureInvalidPartReinforcement";

    public static List<KeyValuePair<string, ElementId>> Posted { get; } = new List<KeyValuePair<string, ElementId>>();

    public static void PostFailure(string failure, ElementId elementId)
    {
      Posted.Add(new KeyValuePair<string, ElementId>(failure, elementId));
      System.Diagnostics.Trace.WriteLine(JalranixLocalisation.Localisation.Localise(failure) + " (" + elementId + ")");
    }
  }
}
