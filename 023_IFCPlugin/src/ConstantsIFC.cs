/*
 * Fixed identification strings for the exported file header and owner history. The two fields that
 * carry a version read the running product's major version once, during type initialization.
 */
using Autodesk.AdvanceSteel.Utils;

namespace IFCPlugin
{
    public static class ConstantsIFC
    {
        public static readonly string softwareName = "Advance Steel";
        public static readonly string softwareVersion = VersionInformation.GetMajorVersion();
        public static readonly string softwareCompany = "Autodesk";
        public static readonly string authorCompany = "";

        public static readonly string originatingSystem = "Advance Steel " + VersionInformation.GetMajorVersion();
        public static readonly string authorization = "";

        public static readonly string mapObj2GuidName = "AS2IFC_ID_MAP";
        public static readonly string hardCodedForAutotestGUID = "0000000000000000000000";
    }
}
