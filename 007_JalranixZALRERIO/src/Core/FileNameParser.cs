using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Jalranix.ZALRERIO
{
  /// <summary>The tokens a CAM export's file-name rule can name (each export format has its own).</summary>
  public enum CNCFilenameTokens
  {
    FileName, ProjectFilename, Date, Time, ProdNo,
    OrderNumber, Component, Storey, DrawingNumber, DrawingDate, DrawingRevision, DrawingAuthor,
    GenericOrderInfo01, GenericOrderInfo02, GenericOrderInfo03, GenericOrderInfo04, GenericOrderInfo05,
    GenericOrderInfo06, GenericOrderInfo07, GenericOrderInfo08, GenericOrderInfo09, GenericOrderInfo10,
    GenericOrderInfo11, GenericOrderInfo12, GenericOrderInfo13, GenericOrderInfo14, GenericOrderInfo15,
    GenericOrderInfo16, GenericOrderInfo17, GenericOrderInfo18, GenericOrderInfo19, GenericOrderInfo20,
    CamOrder, CamComponent, CamStorey, CamDrawingNumber, CamDrawingDate, CamDrawingRevision, CamDrawingAuthor,
    CamProjectLine1, CamProjectLine2, CamProjectLine3, CamProjectLine4,
    CamBuildingSiteName, CamBuildingSiteStreet, CamBuildingSitePostCode, CamBuildingSitePlace,
    CamBuildingOwnerName, CamBuildingOwnerStreet, CamBuildingOwnerPostCode, CamBuildingOwnerPlace,
  }

  /// <summary>
  /// Makes a file name from a rule: text outside double quotes is kept; a quoted part
  /// "Token[:max[:min[:pad[:l|r]]]]" is the token's value, cut to max characters (0: no limit) and
  /// padded with the pad character to min characters, on the left with "r" (right-aligned).
  /// </summary>
  public static class FileNameParser
  {
    public static string Parse(string rule, IDictionary<string, string> tokens, bool removeInvalidChars)
    {
      var result = new StringBuilder();
      var parts = (rule ?? string.Empty).Split('"');
      for (int i = 0; i < parts.Length; i++)
        result.Append(i % 2 == 0 ? parts[i] : token(parts[i], tokens));
      string name = result.ToString();
      return removeInvalidChars ? new string(name.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray()) : name;
    }

    static string token(string spec, IDictionary<string, string> tokens)
    {
      var fields = spec.Split(':');
      string value;
      if (!tokens.TryGetValue(fields[0], out value) || value == null)
        value = string.Empty;
      int max = fields.Length > 1 && int.TryParse(fields[1], out max) ? max : 0;
      int min = fields.Length > 2 && int.TryParse(fields[2], out min) ? min : 0;
      char pad = fields.Length > 3 && fields[3].Length > 0 ? fields[3][0] : ' ';
      bool right = fields.Length > 4 && fields[4] == "r";
      if (max > 0 && value.Length > max)
        value = value.Substring(0, max);
      return right ? value.PadLeft(min, pad) : value.PadRight(min, pad);
    }
  }
}
