/*
 * Normalizes, numbers and compares run names of the form "base (N)", and picks the next free name
 * for a run from existing titles. Titles come from a given set or from the run list the CEA
 * service returns for a project. NormalizeWhiteSpace, StripNameIndex and RemoveInvalidChars
 * together produce the base name. FindMatches finds titles with that base and reports their
 * highest index, and the UniqueName methods add one to it. Instance fields hold what the service
 * call needs, while the static helpers use no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.ServiceModel; 
using System.Windows.Forms; 
using System.Xml.Serialization; 

using RunEnergySimulationLib.CEAService; 
using RunEnergySimulationLib.Serialization.CeaListRunsXml; 

namespace RunEnergySimulationLib
{
    public class CeaNamingConvention: IEqualityComparer<string> 
    {
      private BasicHttpBinding _binding;
      private string           _serverUrl;
      private string           _accessKey;

      public CeaNamingConvention(BasicHttpBinding binding, string serverUrl, string accessKey)
      {
        _binding   = binding;
        _serverUrl = serverUrl;
        _accessKey = accessKey;
      }

      #region IEqualityComparer<string> Members
      /// <summary>
      /// Equals and GetHashCode lower-case and normalize in the same way, so "run(2)" and "Run (2)"
      /// are equal and hash alike, as hash sets need.
      /// </summary>
      bool IEqualityComparer<string>.Equals(string x, string y)
      {
        var strNameX = NormalizeWhiteSpace(x.Trim().ToLowerInvariant()); 
        var strNameY = NormalizeWhiteSpace(y.Trim().ToLowerInvariant()); 
        return strNameX == strNameY; 
      }

      int IEqualityComparer<string>.GetHashCode(string s)
      {
        var strName = NormalizeWhiteSpace(s.Trim().ToLowerInvariant()); 
        return strName.GetHashCode(); 
      }
      #endregion


      /// <summary>
      /// A new client is created on every call. Any exception, such as a timeout or a fault, gives
      /// false with an empty response and is not passed on.
      /// </summary>
      private bool _getRunListServerResponse(int projectId, out string response)
      {
        bool bSuccess = true; 

        response = string.Empty; 
        try
        {
          var proxyListRun = new GBS_oListRunsClient(_binding, new EndpointAddress(_serverUrl));
          response = proxyListRun.GBS_oListRuns(_accessKey, projectId);
        }
        catch
        {
          //Do nothing, just return false;
          bSuccess = false; 
        }

        return bSuccess; 
      }

      /// <summary>
      /// Malformed XML or a reply that does not fit EAM is caught and gives false with doc left
      /// null.
      /// </summary>
      private bool _parseServerRunListResponse(string response, out Serialization.CeaListRunsXml.EAM doc)
      {
        doc      = null;
        bool bOk = true; 
        try
        {
          using (var sr = new StringReader(response))
          {
            var readerSettings = new System.Xml.XmlReaderSettings();
            using (var xr = System.Xml.XmlReader.Create(sr, readerSettings))
            {
              var s = new XmlSerializer(typeof(EAM));
              doc = s.Deserialize(xr) as EAM;
            }
          }
        }
        catch
        {
          bOk = false; 
        }
        return bOk; 
      }

      public static bool NameContainsInvalidChars(string name)
      {
        return MatchInvalidChars.IsMatch(name);
      }

      public static string RemoveInvalidChars(string name)
      {
        return MatchInvalidChars.Replace(name, string.Empty);
      }

      /// <summary>
      /// Trace: "  My   Run( 3 ) " becomes "My Run(3)" after the three replacements. It ends in an
      /// index, so it is rebuilt as "My Run (3)".
      /// </summary>
      public static string NormalizeWhiteSpace(string input)
      {
        var strOut = Regex.Replace(input.Trim(), @"\s+", " ");
        strOut = Regex.Replace(strOut, @"\(\s+", "(") ;
        strOut = Regex.Replace(strOut, @"\s+\)", ")") ; 
        int index = 0; 
        if (_inEffect(strOut, out index))
          strOut = FormatName(StripNameIndex(strOut), index); 
        return strOut; 
      }

      /// <summary>
      /// Only a trailing index group is removed, so "A (1) B" is unchanged.
      /// </summary>
      public static string StripNameIndex(string name)
      {
        return MatchNameIndex.Replace(name, string.Empty);
      }

      /// <summary>
      /// Example: "My:Run (2)" is normalized, loses its index and then its \ / : &lt; &gt; ? " * |
      /// characters, giving "MyRun".
      /// </summary>
      public static string BaseName(string name)
      {
        return RemoveInvalidChars(StripNameIndex(NormalizeWhiteSpace(name)));
      }

      public static int NameIndex(string name)
      {
        var index = 0;
        NameIndex(name, out index);
        return index;
      }

      /// <summary>
      /// The parsed index comes back only when the name ends in an index whose digits fit an int;
      /// "Run (99999999999)" fails int.TryParse and gives false and 0.
      /// </summary>
      public static bool NameIndex(string name, out int index)
      {
        var bSuccess = false;
        index        = 0;

        var m = MatchNameIndex.Match(name);
        if (m.Groups != null && m.Groups.Count > 1)
          bSuccess = int.TryParse(m.Groups[1].Captures[0].Value, out index);

        return bSuccess;
      }

      private static bool _inEffect(string name, out int index)
      {
        return RunEnergySimulationLib.CeaNamingConvention.NameIndex(name, out index);
      }

      public static bool InEffect(string name, out int index)
      {
        return _inEffect(NormalizeWhiteSpace(name), out index); 
      }

      /// <summary>
      /// Blank input never matches. Unlike the comparer, this comparison is ordinal and
      /// case-sensitive, so "Run" and "run" differ.
      /// </summary>
      public static bool EqualBaseName(string a, string b)
      {
        if (string.IsNullOrWhiteSpace(a) || string.IsNullOrWhiteSpace(b))
          return false; 

        return BaseName(a).Equals(BaseName(b));
      }

      /// <summary>
      /// An existing index is replaced, not appended: FormatName("Run (2)", 5) returns "Run (5)".
      /// </summary>
      public static string FormatName(string name, int index)
      {
        var nameBase = StripNameIndex(name);
        return string.Format("{0} ({1})", nameBase, index); 
      }


      /// <summary>
      /// A project id of -1 skips the server call. An empty run list returns false with null
      /// titles, just like a failed fetch or parse.
      /// </summary>
      public bool GetAllProjectRunTitles(int projectId, out string[] titles)
      {
        var bSucess = false;
        titles      = null; 

        if (!projectId.Equals(-1))
        {
          var strResponse = string.Empty;
          if (_getRunListServerResponse(projectId, out strResponse))
          {
            EAM doc = null;
            if (_parseServerRunListResponse(strResponse, out doc))
            {
              if (doc.Run.Length > 0)
              {
                bSucess = true;
                titles  = doc.Run.Select(r => r.title.Trim()).ToArray();
              }
            }
          }
        }

        return bSucess; 
      }

      /// <summary>
      /// The HashSet's default ordinal comparer removes only exact duplicates, so "Run" and "run"
      /// both stay.
      /// </summary>
      public bool GetProjectRunTitlesUniqueSet(int projectId, out HashSet<string> titles)
      {
        bool bSucess = false;
        titles       = null; 
        string[] arrTitles; 

        if (GetAllProjectRunTitles(projectId, out arrTitles))
        {
          bSucess = true;
          titles = new HashSet<string>();
          foreach(var t in arrTitles)
            if (!titles.Contains(t))
              titles.Add(t);
        }

        return bSucess;
      }


      /// <summary>
      /// The raw titles are matched case-insensitively, either as the base alone or as the base
      /// plus an unspaced "(N)". For base "Run" and titles "Run", "run(2)", "Run (7)" and "Runner",
      /// the first three match, ordered 7, 2, 0, so highestIndex is 7.
      /// </summary>
      public static bool FindMatches(IEnumerable<string> allTitles, string runName, out IOrderedEnumerable<string> matches, out string baseName, out int highestIndex)
      {
        var bSuccess = false;
        matches      = null;
        baseName     = BaseName(runName);
        highestIndex = 0; 

        if (allTitles != null)
        {
          var pattern = string.Format(NamePatternTemplate, Regex.Escape(baseName));
          var rgx = new Regex(pattern, RegexOptions.IgnoreCase);

          // The query is deferred, so Count and First each run the filter and sort again.
          matches = allTitles.Where(t => rgx.IsMatch(t)).OrderByDescending(t => NameIndex(t)); 

          if (matches != null && matches.Count() > 0)
          {
            bSuccess     = true;
            highestIndex = NameIndex(matches.First()); 
          }
        }

        return bSuccess; 
      }

      public bool FindMatchingRunTitles(int projectId, string runName, out IOrderedEnumerable<string> matchingTitles, out string baseName, out int highestIndex)
      {
        bool bOk = false;

        matchingTitles = null;
        baseName       = BaseName(runName);  
        highestIndex   = 0; 
        
        if (!string.IsNullOrWhiteSpace(runName))
        {
          string[] arrTitles; 
          if (GetAllProjectRunTitles(projectId, out arrTitles))
          {
            if (FindMatches(arrTitles, runName, out matchingTitles, out baseName, out highestIndex))
            {
              bOk = true; 
            }
          }
        }

        return bOk; 
      }

      /// <summary>
      /// With "Run" and "Run (7)" present the result is "Run (8)", and with only "Run" it is "Run
      /// (1)". With no match, the base name is returned, or runName when the base is blank.
      /// </summary>
      public static string UniqueNameForSet(IEnumerable<string> allRunNames, string runName)
      {
        var index  = 0;
        var result = runName;
        var baseName = string.Empty;
        IOrderedEnumerable<string> matchingRunNames = null;
 
        if (FindMatches(allRunNames, runName, out matchingRunNames, out baseName, out index))
        {
          result = FormatName(baseName, ++index); 
        }
        else if (!string.IsNullOrWhiteSpace(baseName))
          result = baseName; 
         
        return result;
      }

      /// <summary>
      /// If the run list cannot be fetched or parsed, the base name is returned as if the project
      /// had no runs.
      /// </summary>
      public string UniqueRunNameForProject(int projectId, string name) 
      {
        var result   = name;
        var baseName = string.Empty;
        var index    = 0; 
        IOrderedEnumerable<string> matchingRunNames = null;

        if (FindMatchingRunTitles(projectId, name, out matchingRunNames, out baseName, out index))
        {
          result = FormatName(baseName, ++index); 
        }
        else if (!string.IsNullOrWhiteSpace(baseName))
          result = baseName; 

        return result;
      }

      private static Regex MatchInvalidChars = new Regex(@"[\\/:<>?""*|]");
      /// <summary>
      /// Captures the digits of a parenthesized index at the very end of the string, with optional
      /// whitespace around it.
      /// </summary>
      private static Regex MatchNameIndex    = new Regex(@"\s*\(\s*(\d+)\s*\)$");

      /// <summary>
      /// {0} receives the regex-escaped base name, so characters such as '.' or '+' match
      /// literally.
      /// </summary>
      private const string NamePatternTemplate = @"^{0}(\s*(\(\d+\))?)$"; 
    }
}
