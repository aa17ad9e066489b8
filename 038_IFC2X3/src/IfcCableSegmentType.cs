/*
 * Serializes a cable segment type entity as one STEP Part 21 record. The record is the upper-cased
 * runtime class name followed by a parenthesised, comma-separated list of ten attributes: the nine
 * inherited type attributes in a fixed order, then PredefinedType, the only field this class adds.
 * Null values become $ and derived ones become *. The OwnerHistory entity reference becomes # plus
 * its EIN, and the other values write themselves.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCableSegmentType : IfcFlowSegmentType
    {
        [Immediate]
        public IfcCableSegmentTypeEnum PredefinedType; // IfcCableSegmentTypeEnum

        public IfcCableSegmentType() { }



        /// <summary>
        /// Writes only the name and the attribute list; no #id= prefix, semicolon or line break is
        /// written here. In the record, an attribute's position carries its meaning, so the order
        /// of the blocks below must not change.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) p21File.Write("$"); // IfcGloballyUniqueId
            else if (this.GlobalId.IsDerived) p21File.Write("*");
            else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if (this.OwnerHistory == null) p21File.Write("$"); // IfcOwnerHistory
            else if (this.OwnerHistory.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.OwnerHistory.EIN);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$"); // IfcLabel
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$"); // IfcText
            else if (this.Description.IsDerived) p21File.Write("*");
            else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ApplicableOccurrence == null) p21File.Write("$"); // IfcLabel
            else if (this.ApplicableOccurrence.IsDerived) p21File.Write("*");
            else this.ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // HasPropertySets and RepresentationMaps have no $ or * branch and are written by
            // their own WriteToP21, so both must be non-null when this runs.
            this.HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            this.RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Tag == null) p21File.Write("$"); // IfcLabel
            else if (this.Tag.IsDerived) p21File.Write("*");
            else this.Tag.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ElementType == null) p21File.Write("$"); // IfcLabel
            else if (this.ElementType.IsDerived) p21File.Write("*");
            else this.ElementType.WriteToP21(p21File);
            p21File.Write(",");
            // With PredefinedType null, the record ends with ,$).
            if (this.PredefinedType == null) p21File.Write("$"); // IfcCableSegmentTypeEnum
            else if (this.PredefinedType.IsDerived) p21File.Write("*");
            else this.PredefinedType.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
