/*
 * Holds a two-part version number as integers. It parses the number from text of the form main.sub
 * and formats it back to that form. Versions are ordered by the main part first, then by the sub
 * part. Parsing resets both parts to zero before it starts, so a failed parse always leaves
 * version 0.0. Each comparison operator returns false if either operand is null, and the
 * greater-than forms are built from less-than and equality rather than compared directly.
 */
using System;

namespace Jalranix.ZALRERIO
{
  public class ItVersion
  {
    //Main version used for saved format
    public int mainVersion { get; set; }
    //Subversion
    public int subVersion { get; set; }
    public ItVersion()
    {
      mainVersion = 0;
      subVersion = 0;
    }
    public ItVersion(int iMainVersion, int iSubVersion)
    {
      mainVersion = iMainVersion;
      subVersion = iSubVersion;
    }
    public ItVersion(string sVersion)
    {
      set(sVersion);
    }

    /// <summary>
    /// Splits at the first dot and parses both sides as integers. "3.12" gives main 3 and sub 12
    /// and returns true. "3" and "" return false with 0.0, and so does "3.1.2", because its sub
    /// part "1.2" does not parse.
    /// </summary>
    public bool set(string sVersion)
    {
      mainVersion = 0;
      subVersion = 0;
      if (sVersion != null && sVersion.Length > 0)
      {
        int indx = sVersion.IndexOf(".");
        if (indx >= 0 && indx < sVersion.Length)
        {
          string sMainVersion = sVersion.Substring(0, indx);
          string sSubVersion = sVersion.Substring(indx + 1);
          int iMainVersion;
          int iSubVersion;
          if (int.TryParse(sMainVersion, out iMainVersion) && 
                   int.TryParse(sSubVersion, out iSubVersion) )
          {
            mainVersion = iMainVersion;
            subVersion = iSubVersion;
            return true;
          }
        }
      }
      return false;
    }

    public override string ToString()
    {
      return mainVersion.ToString() + "." + subVersion.ToString();
    }
    public static bool operator <(
      ItVersion version1,
      ItVersion version2)
    {
      if (((object)version1 == null) || ((object)version2 == null))
        return false;

      // Sub parts compare as numbers, not text, so 3.2 is less than 3.10.
      return (version1.mainVersion < version2.mainVersion) ||
        ((version1.mainVersion == version2.mainVersion) && 
              version1.subVersion < version2.subVersion);
    }
    public static bool operator ==(
      ItVersion version1,
      ItVersion version2)
    {
      if (((object)version1 == null) || ((object)version2 == null))
        return false;

      return version1.Equals(version2);
    }
    public override bool Equals(object obj)
    {
      ItVersion rhs = obj as ItVersion;
      if ((object)rhs == null)
      {
        return false;
      }
      // Uses as, so an instance of a derived type with the same two parts also counts as equal.
      return (mainVersion == rhs.mainVersion) && 
        (subVersion == rhs.subVersion);
    }
    public override int GetHashCode()
    {
      return 0;
    }
    public static bool operator !=(
      ItVersion version1,
      ItVersion version2)
    {
      if (((object)version1 == null) || ((object)version2 == null))
        return false;

      return !(version1 == version2);
    }
    public static bool operator >(
      ItVersion version1,
      ItVersion version2)
    {
      if (((object)version1 == null) || ((object)version2 == null))
        return false;

      return (!(version1 < version2) && !(version1 == version2));
    }
    public static bool operator >=(
      ItVersion version1,
      ItVersion version2)
    {
      if (((object)version1 == null) || ((object)version2 == null))
        return false;

      // This is just not-less-than, so equal versions also count; 3.1 >= 3.1 is true.
      return (!(version1 < version2));
    }
    public static bool operator <=(
      ItVersion version1,
      ItVersion version2)
    {
      if (((object)version1 == null) || ((object)version2 == null))
        return false;

      return (!(version1 > version2));
    }
  }
}
