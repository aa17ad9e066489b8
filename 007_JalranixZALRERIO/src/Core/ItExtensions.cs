using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// Small helpers used all over the core: null tests, sequence tests, number comparison with a
  /// tolerance, units and the culture-invariant text form of config values.
  /// </summary>
  public static class ItExtensions
  {
    public static bool isNull(this object o)
    {
      return o == null;
    }

    public static bool isNotNull(this object o)
    {
      return o != null;
    }

    public static bool none<T>(this IEnumerable<T> source)
    {
      return source == null || !source.Any();
    }

    public static bool any<T>(this IEnumerable<T> source)
    {
      return source != null && source.Any();
    }

    public static bool any<T>(this IEnumerable<T> source, Func<T, bool> predicate)
    {
      return source != null && source.Any(predicate);
    }

    public static IEnumerable<T> WhereNot<T>(this IEnumerable<T> source, Func<T, bool> predicate)
    {
      return source.Where(x => !predicate(x));
    }

    /// <summary>Marks a value as deliberately not used.</summary>
    public static void unused(this object o)
    {
    }

    public static bool Eq(this double a, double b, double tolerance = ItConstants.Epsilon)
    {
      return Math.Abs(a - b) <= tol(tolerance);
    }

    /// <summary>Greater by more than the tolerance.</summary>
    public static bool Gt(this double a, double b, double tolerance = ItConstants.Epsilon)
    {
      return a - b > tol(tolerance);
    }

    /// <summary>Greater, or equal within the tolerance.</summary>
    public static bool Ge(this double a, double b, double tolerance = ItConstants.Epsilon)
    {
      return a - b > -tol(tolerance);
    }

    /// <summary>Less, or equal within the tolerance.</summary>
    public static bool Le(this double a, double b, double tolerance = ItConstants.Epsilon)
    {
      return b - a > -tol(tolerance);
    }

    /// <summary>Less by more than the tolerance.</summary>
    public static bool Lt(this double a, double b, double tolerance = ItConstants.Epsilon)
    {
      return b - a > tol(tolerance);
    }

    /// <summary>A negative tolerance (the validators pass -1) stands for the default one.</summary>
    static double tol(double tolerance) => tolerance < 0 ? ItConstants.Epsilon : tolerance;

    public static bool Gt(this int a, int b) => a > b;
    public static bool Ge(this int a, int b) => a >= b;
    public static bool Lt(this int a, int b) => a < b;
    public static bool Le(this int a, int b) => a <= b;

    public static double MeterToFeet(this double meters)
    {
      return meters * ItConstants.FeetPerMeter;
    }

    /// <summary>The culture-invariant round-trip text of a config number.</summary>
    public static string toStringCfg(this double value)
    {
      return value.ToString("R", CultureInfo.InvariantCulture);
    }

    /// <summary>Reads a config number written by toStringCfg; throws FormatException on other text.</summary>
    public static double asDoubleCfg(this string text)
    {
      return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
    }
  }
}
