using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Jalranix.ZALRERIO
{
  /// <summary>
  /// Comparers made from delegates.
  /// </summary>
  public static class ItComparerFactory
  {
    sealed class DelegateEqualityComparer<T> : IEqualityComparer<T>
    {
      readonly Func<T, T, bool> m_equals;
      readonly Func<T, int> m_hash;

      public DelegateEqualityComparer(Func<T, T, bool> equals, Func<T, int> hash)
      {
        m_equals = equals;
        m_hash = hash;
      }

      public bool Equals(T a, T b) => m_equals(a, b);
      public int GetHashCode(T obj) => m_hash(obj);
    }

    sealed class DelegateComparer<T> : IComparer<T>
    {
      readonly Func<T, T, int> m_compare;
      public DelegateComparer(Func<T, T, int> compare) { m_compare = compare; }
      public int Compare(T a, T b) => m_compare(a, b);
    }

    public static IEqualityComparer<T> getEqualComparer<T>(Func<T, T, bool> equals, Func<T, int> hash)
    {
      return new DelegateEqualityComparer<T>(equals, hash);
    }

    public static IComparer<T> getComparer<T>(Func<T, T, int> compare)
    {
      return new DelegateComparer<T>(compare);
    }

    /// <summary>
    /// Doubles equal within ItConstants.Epsilon; all hash alike so that near values meet.
    /// </summary>
    public static readonly IEqualityComparer<double> doubleEqualityComparer =
      getEqualComparer<double>((a, b) => a.Eq(b, ItConstants.Epsilon), d => 0);
  }

  /// <summary>Comparers of host objects.</summary>
  public static class RvtComparer
  {
    /// <summary>Documents compare as the same object; the hash is the object's own.</summary>
    public static readonly IEqualityComparer<Document> DocumentEqualityComparer =
      ItComparerFactory.getEqualComparer<Document>((a, b) => ReferenceEquals(a, b),
        d => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(d));
  }

  /// <summary>A part descriptor that tells whether a part still matches an earlier snapshot.</summary>
  public interface DescriptorComparer
  {
    bool Equals(DescriptorComparer other);
  }
}
