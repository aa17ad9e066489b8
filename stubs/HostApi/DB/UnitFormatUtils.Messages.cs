// Stand-in for the host's UnitFormatUtils: parsing that says why a text is no value.

namespace Autodesk.Revit.DB
{
    public static partial class UnitFormatUtils
    {
        public static bool TryParse(Units units, ForgeTypeId specTypeId, string text, out double value, out string message)
        {
            bool ok = TryParse(units, specTypeId, text, out value);
            message = ok ? string.Empty : "\"" + text + "\" is not a value.";
            return ok;
        }
    }
}
