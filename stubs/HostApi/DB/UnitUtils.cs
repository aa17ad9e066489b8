// Stand-in for the host's UnitUtils: conversion of lengths between feet (the internal unit) and other units.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public static class UnitUtils
    {
        /// <summary>Feet per unit.</summary>
        private static readonly Dictionary<ForgeTypeId, double> s_feetPer = new Dictionary<ForgeTypeId, double>
        {
            { UnitTypeId.General, 1.0 },
            { UnitTypeId.Feet, 1.0 },
            { new ForgeTypeId("autodesk.unit.unit:feet-1.0.0"), 1.0 },
            { UnitTypeId.Meters, 1 / 0.3048 },
            { new ForgeTypeId("autodesk.unit.unit:centimeters-1.0.0"), 1 / 30.48 },
            { new ForgeTypeId("autodesk.unit.unit:millimeters-1.0.0"), 1 / 304.8 },
        };

        private static double FeetPer(ForgeTypeId unitTypeId) =>
            s_feetPer.TryGetValue(unitTypeId, out double f) ? f : throw new Exceptions.ArgumentException("The unit " + unitTypeId + " is not a length unit.", "unitTypeId");

        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value / FeetPer(unitTypeId);

        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value * FeetPer(unitTypeId);

        public static double Convert(double value, ForgeTypeId currentUnitTypeId, ForgeTypeId desiredUnitTypeId) =>
            ConvertFromInternalUnits(ConvertToInternalUnits(value, currentUnitTypeId), desiredUnitTypeId);
    }
}
