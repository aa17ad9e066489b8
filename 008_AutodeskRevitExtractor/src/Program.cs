using System;
using Autodesk.ExtractorUtility;

namespace Autodesk.RevitExtractor
{
  /// <summary>
  /// The extractor's start: Autodesk.RevitExtractor.exe -RvtPath=model -indexJsonFile=index.json [-outdir=folder] [-svf=false] [-dwfx=false] ...
  /// Prints each part's status as a JSON line; exits 0 when no part failed.
  /// </summary>
  public static class Program
  {
    public static int Main(string[] args)
    {
      var options = ConvertionOptions.BuildFrom(args);
      if (options == null)
      {
        Console.Error.WriteLine("usage: Autodesk.RevitExtractor.exe -RvtPath=<model> -indexJsonFile=<index.json> [-outdir=<folder>] [-svf=false] [-dwfx=false] [-ProcessNum=<n>]");
        return 2;
      }
      if (options.ProcessNum == 0)
        options.ProcessNum = 1;
      var convertor = new ExtractorConvertor(options, Console.Out);
      convertor.Start();
      return convertor.FailJobs == 0 && convertor.Reports.TrueForAll(r => r.Code != "ERROR") ? 0 : 1;
    }
  }
}
