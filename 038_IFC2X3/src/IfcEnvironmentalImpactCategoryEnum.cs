/*
 * Defines eight environmental impact categories, from extraction and manufacture through
 * transportation, installation and disposal, plus a combined value; each is one shared instance
 * named by the string passed to ENUMERATION.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcEnvironmentalImpactCategoryEnum: each value is one shared instance, written
    /// as .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcEnvironmentalImpactCategoryEnum : ENUMERATION
    {
        /// <summary>
        /// COMBINEDVALUE is an ordinary value like the others, carrying the text "COMBINEDVALUE";
        /// nothing in this class computes it from the other categories.
        /// </summary>
        public static readonly IfcEnvironmentalImpactCategoryEnum COMBINEDVALUE = new("COMBINEDVALUE");
        public static readonly IfcEnvironmentalImpactCategoryEnum DISPOSAL = new("DISPOSAL");
        public static readonly IfcEnvironmentalImpactCategoryEnum EXTRACTION = new("EXTRACTION");
        public static readonly IfcEnvironmentalImpactCategoryEnum INSTALLATION = new("INSTALLATION");
        public static readonly IfcEnvironmentalImpactCategoryEnum MANUFACTURE = new("MANUFACTURE");
        public static readonly IfcEnvironmentalImpactCategoryEnum TRANSPORTATION = new("TRANSPORTATION");
        public static readonly IfcEnvironmentalImpactCategoryEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcEnvironmentalImpactCategoryEnum NOTDEFINED = new("NOTDEFINED");

        private IfcEnvironmentalImpactCategoryEnum(string value) : base(value) { }
    }
}
