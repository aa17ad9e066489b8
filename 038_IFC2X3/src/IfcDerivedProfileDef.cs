using System;
using System.Linq;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcDerivedProfileDef : IfcProfileDef
    {
        /// <summary>
            /// Profile class definition providing references to a predefined parent or another derived profile with transformation and modifcation operation of the referenced profile.
            /// </summary>
        /// <summary>
            /// Reference to parent profile from which the derived profile is derived.
            /// </summary>
            /// <remarks>
            /// Although the supertype IfcProfileDef supports profiles of two dimensions as well as, profiles of three dimensions the derived profile the derived profile assumes profiles of two dimensions because the profile plane is referenced in the subtype attribute Operator. That means, the parent profile has to be of type IfcProfileDef of two dimensions, or IfcCompositeProfileDef with profile instances of two dimensions.
            /// </remarks>
        /// <summary>
            /// Transformation and/ or modification operation for the construction of the derived profile.
            /// </summary>
        /// <summary>
            /// Optional label providing a detailed description for this profile.
        /// </summary>
        [ImmediateAttribute()]
        public IfcProfileDef ParentProfile;
        [ImmediateAttribute()]
        public IfcCartesianTransformationOperator2D Operator;
        [ImmediateAttribute()]
        public IfcLabel Label;



        public IfcDerivedProfileDef()
        {

        }
        /// <summary>
        /// Writes five attributes: the inherited ProfileType and ProfileName first, then
        /// ParentProfile, Operator and Label.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            // ProfileType and ProfileName come from the base profile, so they go first.
            if (ProfileType == null)
                    p21File.Write("$");
                else if (ProfileType.IsDerived) p21File.Write("*");
                else ProfileType.WriteToP21( p21File);
            p21File.Write(",");
            if (ProfileName == null)
                    p21File.Write("$");
                else if (ProfileName.IsDerived) p21File.Write("*");
                else ProfileName.WriteToP21( p21File);
            p21File.Write(",");
            // ParentProfile and Operator are references to other records and are written as "#"
            // plus the EIN. A null becomes "$".
            if (ParentProfile == null)
                    p21File.Write("$");
                else if (ParentProfile.IsDerived) p21File.Write("*");
                else p21File.Write("#" + ParentProfile.EIN);
            p21File.Write(",");
            if (Operator == null)
                    p21File.Write("$");
                else if (Operator.IsDerived) p21File.Write("*");
                else p21File.Write("#" + Operator.EIN);
            p21File.Write(",");
            // Label writes its own value inline. A null becomes "$".
            if (Label == null)
                    p21File.Write("$");
                else if (Label.IsDerived) p21File.Write("*");
                else Label.WriteToP21( p21File);
            p21File.Write(")");
        }
    }


}
