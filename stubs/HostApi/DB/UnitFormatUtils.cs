// Stand-in for the host's UnitFormatUtils.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public static partial class UnitFormatUtils
    {
        private static ForgeTypeId UnitFor(Units units, ForgeTypeId specTypeId, FormatValueOptions options)
        {
            ForgeTypeId unit = options != null && !options.UseDefault ? options.GetFormatOptions().GetUnitTypeId() : units.GetFormatOptions(specTypeId).GetUnitTypeId();
            return UnitUtils.IsUnit(unit) ? unit : null;
        }

        /// <summary>Formats a value in internal units with the unit the document's units give its spec.</summary>
        public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing) => Format(units, specTypeId, value, forEditing, null);

        public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing, FormatValueOptions options)
        {
            ForgeTypeId unit = UnitFor(units, specTypeId, options);
            double shown = unit == null ? value : UnitUtils.ConvertFromInternalUnits(value, unit);
            return shown.ToString("0.########", CultureInfo.InvariantCulture);
        }

        /// <summary>Reads a value typed in the spec's display unit back into internal units.</summary>
        public static bool TryParse(Units units, ForgeTypeId specTypeId, string text, out double value)
        {
            value = 0;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double typed)) return false;
            ForgeTypeId unit = UnitFor(units, specTypeId, null);
            value = unit == null ? typed : UnitUtils.ConvertToInternalUnits(typed, unit);
            return true;
        }
    }
}
