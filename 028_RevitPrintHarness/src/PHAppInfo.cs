namespace Revit.PrintHarness
{
    /// <summary>
    /// Files of the Print Harness application, beside its executable.
    /// </summary>
    public static class PHAppInfo
    {
        public const string InitialFileName = "PrintHarness.ini";
    }
}
