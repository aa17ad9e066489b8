/*
 * Holds one row of the positioning grid: a level name with its start position number, highest used
 * position number and lock flag. Elevation and its display string are not stored. They are looked
 * up by level name on each read through the static document getter, which must be set before a row
 * is built with the full constructor or its elevation is read. Equality, hashing and ordering
 * depend only on the level name, so two rows for the same level compare equal whatever their
 * numbers.
 */
using System;
using Autodesk.Revit.DB;
using Jalranix.ZALRERIO;
using JalranixLocalisation;

namespace Autodesk.Precast.UI.Config
{
   public class ItPositioningGridData : IEquatable<ItPositioningGridData>, IComparable<ItPositioningGridData>
   {
      /// <summary>
      /// Shared by all instances, so every row resolves levels against whichever document the
      /// getter returns at the time of the read.
      /// </summary>
      public static Func<Document> getDocument;

      #region Public Properties

      Document doc
      {
         get
         {
            return getDocument();
         }
      }

      public string levelName { get; set; }

      /// <summary>
      /// Looks the level up again on every read; a name that matches no level gives 0 instead of
      /// failing.
      /// </summary>
      public double elevation
      {
         get
         {
            var level = this.levelName.getLevel(doc);
            if (level != null)
               return level.Elevation;
            return 0;
         }
      }

      public string elevationString
      {
         get
         {
            return doc.doubleToDisplayUnitString(elevation, SpecTypeId.Length);
         }
      }

      public int maxUsedPosNo { get; set; }

      public int startPosNo { get; set; }

      public bool locked { get; set; }

      #endregion


      #region Public Constructor
      /// <summary>
      /// maxUsedPosNo is -1 when the caller passes no count, as for rows read from configuration.
      /// </summary>
      public ItPositioningGridData(string levelName, int startPosNo, int maxUsedPosNo=-1, bool locked=false)
      {
         ItDebug.assert(getDocument != null, "Document-getter not set");

         this.levelName = levelName;
         this.startPosNo = startPosNo;
         this.maxUsedPosNo = maxUsedPosNo;
         this.locked = locked;
      }

      /// <summary>
      /// Used for the placeholder row and by a binding list that allows new items when the grid
      /// adds a row; it only sets a localised prompt as the level name and skips the
      /// document-getter check.
      /// </summary>
      public ItPositioningGridData()
      {
         this.levelName = Localisation.Localise("selectAlevel");
      }
      #endregion

      #region Comparable<Level>
      /// <summary>
      /// Null names sort after all others; otherwise the comparison is ordinal, so "B" (66) sorts
      /// before "a" (97).
      /// </summary>
      public int CompareTo(ItPositioningGridData other)
      {
         if (this.levelName == null && other.levelName == null)
            return 0;
         if (this.levelName == null)
            return 1;
         if (other.levelName == null)
            return -1;
         return string.CompareOrdinal(this.levelName, other.levelName);
      }
      #endregion

      #region Equals, ToString and GetHashCode

      public override string ToString()
      {
         return levelName;
      }

      public override bool Equals(object obj)
      {
         if (obj == null)
            return false;
         if (ReferenceEquals(this, obj))
            return true;
         // An exact type check, so an instance of a derived type never equals this type through
         // the object overload.
         if (obj.GetType() != typeof(ItPositioningGridData))
            return false;
         return Equals((ItPositioningGridData)obj);
      }

      public bool Equals(ItPositioningGridData other)
      {
         if (other is null)
            return false;
         if (ReferenceEquals(this, other))
            return true;
         return this.levelName == other.levelName;
      }

      public override int GetHashCode()
      {
         return this.levelName.GetHashCode();
      }

      public static bool operator ==(ItPositioningGridData left, ItPositioningGridData right)
      { 
         // object.Equals handles a null on either side before it calls the virtual Equals, so two
         // nulls compare equal without recursing into this operator.
         return object.Equals(left, right);
      }
         
      public static bool operator !=(ItPositioningGridData left, ItPositioningGridData right)
      {
         return !object.Equals(left, right);
      }
      #endregion
   }
}
