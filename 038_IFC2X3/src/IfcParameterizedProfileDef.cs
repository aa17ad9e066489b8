/*
 * Serializes a parameterized profile definition as a STEP Part 21 record body with three fields.
 * ProfileType and ProfileName each write themselves, and the Position placement is written as a
 * "#" reference to its EIN.
 */
namespace IFC2X3 {
    using System;
    using System.IO;
    using EbInstanceModel;

    public class IfcParameterizedProfileDef : IfcProfileDef {

        #region Attributes
        /// <summary>
        /// 2D placement of the profile; written as the third field, by reference.
        /// </summary>
        [ImmediateAttribute()] public IfcAxis2Placement2D Position; // IfcAxis2Placement2D,
        #endregion Attributes

        #region Constructors

        /// <summary>
        ///   parameterless
        /// </summary>
        public IfcParameterizedProfileDef() {
        }

        #endregion Constructors

        /// <summary>
        /// Example: with all three fields null, the output is IFCPARAMETERIZEDPROFILEDEF($,$,$).
        /// IfcCShapeProfileDef repeats these three writes before its own.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {        // IfcParameterizedProfileDef
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.ProfileType == null) p21File.Write("$"); else if (this.ProfileType.IsDerived) p21File.Write("*"); else this.ProfileType.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ProfileName == null) p21File.Write("$"); else if (this.ProfileName.IsDerived) p21File.Write("*"); else this.ProfileName.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Position == null) p21File.Write("$"); else if (this.Position.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.Position.EIN);
            p21File.Write(")");
        }


    }
}
