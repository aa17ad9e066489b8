/*
 * Serializes a C-shaped profile definition into one STEP Part 21 record body: the upper-cased type
 * name, then nine comma-separated attributes in fixed order. The first three are the same ones
 * IfcParameterizedProfileDef writes, and the six dimensions follow. Null values become "$" and
 * values flagged IsDerived become "*". The Position placement is written as a "#" reference to its
 * EIN, and every other value writes itself.
 */
namespace IFC2X3 {
    using System;
    using System.IO;
    using EbInstanceModel;

    public class IfcCShapeProfileDef : IfcParameterizedProfileDef {

        #region Attributes
        /// <summary>
        /// These six dimensions are written in the order of the statements in WriteToP21, not the
        /// order of these declarations.
        /// </summary>
        [ImmediateAttribute()] public IfcPositiveLengthMeasure Depth; // IfcPositiveLengthMeasure,
        [ImmediateAttribute()] public IfcPositiveLengthMeasure Width; // IfcPositiveLengthMeasure,
        [ImmediateAttribute()] public IfcPositiveLengthMeasure WallThickness; // IfcPositiveLengthMeasure,
        [ImmediateAttribute()] public IfcPositiveLengthMeasure Girth; // IfcPositiveLengthMeasure,
        [ImmediateAttribute()] public IfcPositiveLengthMeasure InternalFilletRadius; // IfcPositiveLengthMeasure,
        [ImmediateAttribute()] public IfcPositiveLengthMeasure CentreOfGravityInX; // IfcPositiveLengthMeasure,
        #endregion Attributes

        #region Constructors

        /// <summary>
        ///   parameterless
        /// </summary>
        public IfcCShapeProfileDef() {
        }

        #endregion Constructors

        /// <summary>
        /// Example: with only Depth and Width set, the output has the form
        /// IFCCSHAPEPROFILEDEF($,$,$,d,w,$,$,$,$), where d and w are whatever those two values
        /// write.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {        // IfcCShapeProfileDef
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.ProfileType == null) p21File.Write("$"); else if (this.ProfileType.IsDerived) p21File.Write("*"); else this.ProfileType.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ProfileName == null) p21File.Write("$"); else if (this.ProfileName.IsDerived) p21File.Write("*"); else this.ProfileName.WriteToP21(p21File);
            p21File.Write(",");
            // Position is an entity instance, so it is referenced by EIN rather than written
            // inline; a null Position still yields "$".
            if (this.Position == null) p21File.Write("$"); else if (this.Position.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.Position.EIN);
            p21File.Write(",");
            // From here on, each dimension fills its own position. A missing write would shift the
            // later values into the wrong fields for any reader.
            if (this.Depth == null) p21File.Write("$"); else if (this.Depth.IsDerived) p21File.Write("*"); else this.Depth.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Width == null) p21File.Write("$"); else if (this.Width.IsDerived) p21File.Write("*"); else this.Width.WriteToP21(p21File);
            p21File.Write(",");
            if (this.WallThickness == null) p21File.Write("$"); else if (this.WallThickness.IsDerived) p21File.Write("*"); else this.WallThickness.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Girth == null) p21File.Write("$"); else if (this.Girth.IsDerived) p21File.Write("*"); else this.Girth.WriteToP21(p21File);
            p21File.Write(",");
            if (this.InternalFilletRadius == null) p21File.Write("$"); else if (this.InternalFilletRadius.IsDerived) p21File.Write("*"); else this.InternalFilletRadius.WriteToP21(p21File);
            p21File.Write(",");
            if (this.CentreOfGravityInX == null) p21File.Write("$"); else if (this.CentreOfGravityInX.IsDerived) p21File.Write("*"); else this.CentreOfGravityInX.WriteToP21(p21File);
            // Closes the record only; the caller adds any prefix and terminator.
            p21File.Write(")");
        }


    }
}
