/*
 * Writes a chamfer edge feature as a Part 21 record of eleven attributes: the eight inherited
 * object and product attributes, the inherited FeatureLength, and then this class's own optional
 * Width and Height. Each null attribute becomes $ and each derived one becomes *. OwnerHistory,
 * ObjectPlacement and Representation are entity references written as # plus their EIN. All the
 * rest, including the three lengths, are values that write themselves inline.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcChamferEdgeFeature : IfcEdgeFeature
    {
        /// <summary>
        /// Width and Height are both optional. Leaving either null writes $ in its slot, so a
        /// chamfer given only by FeatureLength still produces a complete eleven-attribute record.
        /// </summary>
        [Immediate]
        public IfcPositiveLengthMeasure Width; // IfcPositiveLengthMeasure [optional]
        [Immediate]
        public IfcPositiveLengthMeasure Height; // IfcPositiveLengthMeasure [optional]

        public IfcChamferEdgeFeature() { }



        /// <summary>
        /// The sequence repeats the one in IfcEdgeFeature.WriteToP21 before appending Width and
        /// Height, so a change to the inherited attributes has to be made in both methods.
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
            if (this.ObjectType == null) p21File.Write("$"); // IfcLabel
            else if (this.ObjectType.IsDerived) p21File.Write("*");
            else this.ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ObjectPlacement == null) p21File.Write("$"); // IfcObjectPlacement
            else if (this.ObjectPlacement.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.ObjectPlacement.EIN);
            p21File.Write(",");
            if (this.Representation == null) p21File.Write("$"); // IfcProductRepresentation
            else if (this.Representation.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Representation.EIN);
            p21File.Write(",");
            if (this.Tag == null) p21File.Write("$"); // IfcLabel
            else if (this.Tag.IsDerived) p21File.Write("*");
            else this.Tag.WriteToP21(p21File);
            p21File.Write(",");
            // Example: with FeatureLength null, Width set and Height derived, the record ends with
            // ,$, then the Width value, then ,*).
            if (this.FeatureLength == null) p21File.Write("$"); // IfcPositiveLengthMeasure
            else if (this.FeatureLength.IsDerived) p21File.Write("*");
            else this.FeatureLength.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Width == null) p21File.Write("$"); // IfcPositiveLengthMeasure
            else if (this.Width.IsDerived) p21File.Write("*");
            else this.Width.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Height == null) p21File.Write("$"); // IfcPositiveLengthMeasure
            else if (this.Height.IsDerived) p21File.Write("*");
            else this.Height.WriteToP21(p21File);
            p21File.Write(")");

        }

    }
}
