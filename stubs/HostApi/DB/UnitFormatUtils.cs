// Stand-in for the host's UnitFormatUtils: values (internal units: feet, radians) written and read
// in a unit (millimetres for lengths and degrees for angles unless the options name another) rounded
// to the options' accuracy.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public static class UnitFormatUtils
    {
        private static double Factor(ForgeTypeId spec, FormatOptions options)
        {
            string unit = options == null || options.UseDefault ? "" : options.GetUnitTypeId().TypeId;
            if (spec == SpecTypeId.Angle) return unit.Contains("radians") ? 1 : 180 / Math.PI;
            if (unit.Contains("feet")) return 1;
            if (unit.Contains("inches")) return 12;
            if (unit.Contains("centimeters")) return 30.48;
            if (unit.Contains("meters") && !unit.Contains("millimeters")) return 0.3048;
            return 304.8;
        }

        private static double Accuracy(ForgeTypeId spec, FormatOptions options) =>
            options == null || options.UseDefault ? (spec == SpecTypeId.Angle ? 0.01 : 1) : options.Accuracy;

        public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing) =>
            Format(units, specTypeId, value, forEditing, new FormatValueOptions());

        public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing, FormatValueOptions options)
        {
            FormatOptions fo = options?.GetFormatOptions() ?? units.GetFormatOptions(specTypeId);
            double accuracy = Accuracy(specTypeId, fo), shown = Math.Round(value * Factor(specTypeId, fo) / accuracy) * accuracy;
            int decimals = Math.Max(0, (int)Math.Ceiling(-Math.Log10(accuracy) - 1e-9));
            return shown.ToString("F" + decimals, CultureInfo.InvariantCulture) + (specTypeId == SpecTypeId.Angle ? "°" : "");
        }

        public static bool TryParse(Units units, ForgeTypeId specTypeId, string stringToParse, out double value)
        {
            value = 0;
            if (!double.TryParse((stringToParse ?? "").Trim().TrimEnd('°'), NumberStyles.Float, CultureInfo.InvariantCulture, out double shown))
                return false;
            value = shown / Factor(specTypeId, units.GetFormatOptions(specTypeId));
            return true;
        }
    }
}
