/*
 * Holds nine geometric projection kinds as fixed shared instances; each field is built once,
 * during static initialization, from the text ENUMERATION keeps for it.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcGeometricProjectionEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcGeometricProjectionEnum : ENUMERATION
    {
        /// <summary>
        /// Each literal matches its field name, underscores included; the literal is what files
        /// carry, so renaming a field alone leaves files as they were.
        /// </summary>
        public static readonly IfcGeometricProjectionEnum GRAPH_VIEW = new("GRAPH_VIEW");
        public static readonly IfcGeometricProjectionEnum SKETCH_VIEW = new("SKETCH_VIEW");
        public static readonly IfcGeometricProjectionEnum MODEL_VIEW = new("MODEL_VIEW");
        public static readonly IfcGeometricProjectionEnum PLAN_VIEW = new("PLAN_VIEW");
        public static readonly IfcGeometricProjectionEnum REFLECTED_PLAN_VIEW = new("REFLECTED_PLAN_VIEW");
        public static readonly IfcGeometricProjectionEnum SECTION_VIEW = new("SECTION_VIEW");
        public static readonly IfcGeometricProjectionEnum ELEVATION_VIEW = new("ELEVATION_VIEW");
        public static readonly IfcGeometricProjectionEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcGeometricProjectionEnum NOTDEFINED = new("NOTDEFINED");

        private IfcGeometricProjectionEnum(string value) : base(value) { }
    }
}
