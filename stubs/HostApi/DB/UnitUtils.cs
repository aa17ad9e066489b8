// Stand-in for the host's UnitUtils.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Autodesk.Revit.DB
{
    public static class UnitUtils
    {
        // Internal units: feet for lengths, radians for angles.
        private static readonly Dictionary<string, double> s_perInternal = new Dictionary<string, double>
        {
            ["unit:feet"] = 1, ["unit:feet-fractional-inches"] = 1, ["unit:inches"] = 12, ["unit:fractional-inches"] = 12,
            ["unit:meters"] = 0.3048, ["unit:decimeters"] = 3.048, ["unit:centimeters"] = 30.48, ["unit:millimeters"] = 304.8,
            ["unit:radians"] = 1, ["unit:degrees"] = 180 / Math.PI,
        };

        private static double Factor(ForgeTypeId unit) =>
            s_perInternal.TryGetValue(Regex.Replace(unit.TypeId, @"^autodesk\.unit\.|-\d+\.\d+\.\d+$", ""), out double f) ? f : throw new Exceptions.ArgumentException("Unknown unit " + unit.TypeId + ".", "unitTypeId");

        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / Factor(unitTypeId);
        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * Factor(unitTypeId);
        /// <summary>
        /// Converts between any two known units, such as degrees to meters, without the host's
        /// check that both units share a spec.
        /// </summary>
        public static double Convert(double value, ForgeTypeId from, ForgeTypeId to) => ConvertFromInternalUnits(ConvertToInternalUnits(value, from), to);
        /// <summary>
        /// Matches only the bare ids in the table, so a prefixed or versioned id gives false here,
        /// unlike the host.
        /// </summary>
        public static bool IsUnit(ForgeTypeId id) => id != null && s_perInternal.ContainsKey(id.TypeId);
    }
}
