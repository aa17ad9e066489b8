using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BendingDetails.Utils;

namespace BendingDetails
{
  public static class BendingDetailsUtils
  {
    /// <summary>
    /// Checks if the rebar subelement has almost closed contour
    /// </summary>
    /// <param name="reinfElem">The rebar element</param>
    /// <param name="subelementKey">The index of the subelement</param>
    public static bool HasAlmostClosedContour(this Element reinfElem, int subelementKey)
    {
      if (reinfElem == null)
      {
        return false;
      }
      // Centerline curves of the single bar position are read as a sketch, keeping only planar
      // curves.
      var CurvesToBeTransformed = ReinforcementUtilities.ReinfUtilitiesWrapper.GetTransformedCenterlineCurvesAtIndex(
        reinfElem, false, true, ReinforcementUtilities.RVTReinforcementFilletingOptions.Sketch,
        MultiplanarOption.IncludeOnlyPlanarCurves, subelementKey);
      // At least two curves are needed. One curve or none, and a null result, all return false.
      if (CurvesToBeTransformed?.Count > 1)
      {
        var firstNode = CurvesToBeTransformed.First().GetEndPoint(0);
        var lastNode = (CurvesToBeTransformed).Last().GetEndPoint(1);
        // The contour counts as almost closed when the start of the first curve and the end of the
        // last curve are closer than the tolerance.
        if ((firstNode - lastNode).GetLength() < DebugUtils.GetClosedContourTolerance())
        {
          return true;
        }
      }

      return false;
    }
    
    /// <summary>
    /// Checks if the rebar subelement has hook then returns the rotation angle of the hook.
    /// </summary>
    /// <param name="reinfElement">The rebar element</param>
    /// <param name="barPositionIndex">The index of the subelement</param>
    internal static double GetExtraRotationFromHooks(Element reinfElement, int barPositionIndex)
    {
      // The hook at end 0 takes priority. The end 1 hook is read only when end 0 has none.
      if (ReinforcementUtilities.ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinfElement, barPositionIndex, 0)
          != ElementId.InvalidElementId)
      {
        return ReinforcementUtilities.ReinfUtilitiesWrapper.GetHookRotationAngleAtIndexAtEnd(reinfElement,
          barPositionIndex, 0);
      }
      else if (ReinforcementUtilities.ReinfUtilitiesWrapper.GetHookAtIndexAtEnd(reinfElement, barPositionIndex, 1)
               != ElementId.InvalidElementId)
      {
        return ReinforcementUtilities.ReinfUtilitiesWrapper.GetHookRotationAngleAtIndexAtEnd(reinfElement,
          barPositionIndex, 1);
      }

      // A bar with no hook at either end gets no extra rotation.
      return 0;
    }
    /// <summary>
    /// Gets the custom or default values depending on setting MultipleValueIndicationSetting
    /// </summary>
    /// <param name="doc">Current Document</param>
    /// <returns>The custom string for varies value, the default one, or an empty string when no settings exist</returns>
    internal static string GetVariesValue(Document doc)
    {
      // Stays empty when the document has no multiple-values indication settings.
      string variesValue = string.Empty;
      var multipleValuesIndicationSettings = MultipleValuesIndicationSettings.GetMultipleValuesIndicationSettings(doc);
      if (multipleValuesIndicationSettings != null)
      {
        if (multipleValuesIndicationSettings.Custom)
        {
          variesValue = multipleValuesIndicationSettings.CustomValue;
        }
        else
        {
          variesValue = multipleValuesIndicationSettings.Value;
        }
      }

      return variesValue;
    }
    /// <summary>
    /// Verifies if the item can be composed in the cell.
    /// </summary>
    /// <param name="oneRowData">The data for one row</param>
    /// <param name="graphics">The computed graphics</param>
    /// <param name="outline">The outline of the computed graphics.</param>
    /// <returns>True, when it can fit in the cell.</returns>
    internal static bool IsComputedGraphicsFittingIntoCell(this CustomFieldOneRowData oneRowData,
      IList<GeometryObject> graphics,out Outline outline)
    {
      // The outline is returned through the out parameter even when the graphics do not fit.
      outline = graphics.GetNodesOutline(null);
      // Uses a strict comparison on each side. Graphics exactly as tall or wide as the cell still
      // count as fitting.
      if (MathUtils.isStrictlyGreatherThan(outline.getHeightInXY(), oneRowData.CellHeight) ||
          MathUtils.isStrictlyGreatherThan(outline.getWidthInXY(), oneRowData.CellWidth))
      {
        return false;
      }

      return true;
    }
  }
}
