/*
 * Defines the eleven window panel arrangements of IfcWindowStyleOperationEnum as static fields,
 * each one a shared instance. The private constructor keeps the set closed.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Enumeration IfcWindowStyleOperationEnum: each value is one shared instance, written as
    /// .VALUE. and read back by that name.
    /// </summary>
    public sealed class IfcWindowStyleOperationEnum : ENUMERATION
    {
        /// <summary>
        /// As with SINGLE_PANEL here, every name string matches its field, underscores included,
        /// and is passed to the base as is.
        /// </summary>
        public static readonly IfcWindowStyleOperationEnum SINGLE_PANEL = new("SINGLE_PANEL");
        public static readonly IfcWindowStyleOperationEnum DOUBLE_PANEL_VERTICAL = new("DOUBLE_PANEL_VERTICAL");
        public static readonly IfcWindowStyleOperationEnum DOUBLE_PANEL_HORIZONTAL = new("DOUBLE_PANEL_HORIZONTAL");
        public static readonly IfcWindowStyleOperationEnum TRIPLE_PANEL_VERTICAL = new("TRIPLE_PANEL_VERTICAL");
        public static readonly IfcWindowStyleOperationEnum TRIPLE_PANEL_BOTTOM = new("TRIPLE_PANEL_BOTTOM");
        public static readonly IfcWindowStyleOperationEnum TRIPLE_PANEL_TOP = new("TRIPLE_PANEL_TOP");
        public static readonly IfcWindowStyleOperationEnum TRIPLE_PANEL_LEFT = new("TRIPLE_PANEL_LEFT");
        public static readonly IfcWindowStyleOperationEnum TRIPLE_PANEL_RIGHT = new("TRIPLE_PANEL_RIGHT");
        /// <summary>
        /// TRIPLE_PANEL_HORIZONTAL sits after the other triple-panel layouts. The base receives no
        /// position, so this order has no effect on the values.
        /// </summary>
        public static readonly IfcWindowStyleOperationEnum TRIPLE_PANEL_HORIZONTAL = new("TRIPLE_PANEL_HORIZONTAL");
        public static readonly IfcWindowStyleOperationEnum USERDEFINED = new("USERDEFINED");
        public static readonly IfcWindowStyleOperationEnum NOTDEFINED = new("NOTDEFINED");

        /// <summary>
        /// It runs only from the initializers, once, before any field is first read.
        /// </summary>
        private IfcWindowStyleOperationEnum(string value) : base(value) { }
    }
}
