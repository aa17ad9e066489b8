using System;
using System.Text;

namespace Autodesk.RevitExtractor
{
  public static class StringHelper
  {
    /// <summary>
    /// Null for null; otherwise the UTF-8 text of the base64 (or url-safe base64) value.
    /// </summary>
    public static string Base64Decode(string value)
    {
      if (value == null)
        return null;
      var s = value.Replace('-', '+').Replace('_', '/');
      s = s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=');
      return Encoding.UTF8.GetString(Convert.FromBase64String(s));
    }
  }
}
