/*
 * Holds a station on a horizontal alignment and the curve types before and after it, and maps the
 * alignment library's curve types to the public enum.
 */
using Aec.AlignmentCLR;
using Autodesk.Revit.Exceptions;

namespace Autodesk.Revit.DB.Infrastructure {
  public class HorizontalCurveEndpoint {
    public double Station { get; internal set; }

    public HorizontalCurveType PreviousCurveType { get; internal set; }

    public HorizontalCurveType NextCurveType { get; internal set; }

    /// <summary>
    /// Unlisted values throw instead of falling back to Unknown.
    /// </summary>
    internal static HorizontalCurveType ToHorizontalCurveType(HCurveType hCurveType) {
      return hCurveType switch {
        HCurveType.line => HorizontalCurveType.Line,
        HCurveType.arc => HorizontalCurveType.Arc,
        HCurveType.spiral => HorizontalCurveType.Spiral,
        HCurveType.unknown => HorizontalCurveType.Unknown,
        _ => throw new InvalidOperationException("Curve type not supported."),
      };
    }

    /// <summary>
    /// Internal, so only this assembly can create instances.
    /// </summary>
    internal HorizontalCurveEndpoint() {
    }
  }
}
