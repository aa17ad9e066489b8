/*
 * Serializes a chiller type entity as one Part 21 record: the upper-cased class name and ten
 * attributes in order, the nine inherited type attributes followed by PredefinedType. Null
 * attributes become $ and derived ones *. The OwnerHistory reference becomes # plus its EIN, and
 * the other values write themselves.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcChillerType : IfcEnergyConversionDeviceType
    {
        [Immediate]
        public IfcChillerTypeEnum PredefinedType; // IfcChillerTypeEnum

        public IfcChillerType() { }



        /// <summary>
        /// The write sequence is the same as IfcCableSegmentType.WriteToP21. Only the record name,
        /// taken from GetType(), and the enum type of PredefinedType differ.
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
            // These two collections are always written through their own WriteToP21, with no $ or
            // * case, so they must be non-null. How an empty collection appears is decided by that
            // call.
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
            if (this.PredefinedType == null) p21File.Write("$"); // IfcChillerTypeEnum
            else if (this.PredefinedType.IsDerived) p21File.Write("*");
            else this.PredefinedType.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
