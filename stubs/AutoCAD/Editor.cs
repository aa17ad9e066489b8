// Stand-in for the CAD platform's command-line editor: prompts are printed and answered from the
// host's input (answers queued by the command that runs, then the input reader).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.AutoCAD.EditorInput
{
  public enum PromptStatus { None = 5000, Modeless = 5027, Other = 5028, OK = 5100, Keyword = -5005, Cancel = -5002, Error = -5001 }

  public class PromptResult
  {
    internal PromptResult(PromptStatus status, string text) { Status = status; StringResult = text; }
    public PromptStatus Status { get; }
    public string StringResult { get; }
  }

  public class PromptKeywordOptions
  {
    public PromptKeywordOptions(string messageAndKeywords, string globalKeywords)
    {
      Message = messageAndKeywords;
      Keywords = (globalKeywords ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
    }
    public string Message { get; }
    public string[] Keywords { get; }
  }

  public class PromptSelectionResult
  {
    internal PromptSelectionResult(PromptStatus status) { Status = status; }
    public PromptStatus Status { get; }
  }

  public class Editor
  {
    /// <summary>Answers given with the command line, used before the input is read.</summary>
    public static Queue<string> Answers { get; } = new Queue<string>();
    /// <summary>Where further answers come from (the host's standard input by default).</summary>
    public static TextReader Input { get; set; } = Console.In;
    public static TextWriter Output { get; set; } = Console.Out;

    private static string Ask(string prompt)
    {
      Output.Write(prompt);
      string answer = Answers.Count > 0 ? Answers.Dequeue() : Input.ReadLine();
      Output.WriteLine(answer ?? "");
      return answer;
    }

    public PromptResult GetString(string message)
    {
      string answer = Ask(message);
      return answer == null ? new PromptResult(PromptStatus.Cancel, null) : new PromptResult(PromptStatus.OK, answer.Trim());
    }

    /// <summary>The answer must be one of the keywords (any letter case, or an unambiguous start of one).</summary>
    public PromptResult GetKeywords(PromptKeywordOptions options)
    {
      string answer = Ask(options.Message);
      if (answer == null) return new PromptResult(PromptStatus.Cancel, null);
      answer = answer.Trim();
      var hits = options.Keywords.Where(k => k.StartsWith(answer, StringComparison.OrdinalIgnoreCase) && answer.Length > 0).ToList();
      var exact = options.Keywords.FirstOrDefault(k => string.Equals(k, answer, StringComparison.OrdinalIgnoreCase));
      if (exact != null) return new PromptResult(PromptStatus.OK, exact);
      return hits.Count == 1 ? new PromptResult(PromptStatus.OK, hits[0]) : new PromptResult(PromptStatus.Error, null);
    }

    public void WriteMessage(string message) => Output.WriteLine(message);

    /// <summary>The platform's own database holds no entities here (the drawing's objects belong to
    /// the steel-modelling host), so a window selection finds nothing.</summary>
    public PromptSelectionResult SelectCrossingWindow(Autodesk.AutoCAD.Geometry.Point3d corner1, Autodesk.AutoCAD.Geometry.Point3d corner2)
      => new PromptSelectionResult(PromptStatus.Error);
  }
}
