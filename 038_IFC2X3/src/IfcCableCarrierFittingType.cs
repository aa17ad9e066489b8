/*
 * Serializes a cable carrier fitting type into one STEP Part 21 record body of ten attributes.
 * Nine are the ones IfcFlowFittingType writes, and PredefinedType is added last. Single values
 * follow the null "$", IsDerived "*", or self-write pattern. OwnerHistory is written as a "#"
 * reference to its EIN. The two list attributes are handed straight to their own writer.
 */
namespace IFC2X3 {
    using System;
    using System.IO;
    using EbInstanceModel;

    public class IfcCableCarrierFittingType : IfcFlowFittingType {

        #region Attributes
        /// <summary>
        /// Predefined kind of fitting; this class's only added attribute, written as the tenth
        /// field.
        /// </summary>
        [ImmediateAttribute()] public IfcCableCarrierFittingTypeEnum PredefinedType; // IfcCableCarrierFittingTypeEnum,
        #endregion Attributes

        #region Constructors

        /// <summary>
        ///   parameterless
        /// </summary>
        public IfcCableCarrierFittingType() {
        }

        #endregion Constructors

        /// <summary>
        /// This override rewrites every inherited field rather than calling the base writer,
        /// because that writer closes the parenthesis after nine fields.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {    // IfcCableCarrierFittingType
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) p21File.Write("$"); else if (this.GlobalId.IsDerived) p21File.Write("*"); else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if (this.OwnerHistory == null) p21File.Write("$"); else if (this.OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.OwnerHistory.EIN);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$"); else if (this.Description.IsDerived) p21File.Write("*"); else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ApplicableOccurrence == null) p21File.Write("$"); else if (this.ApplicableOccurrence.IsDerived) p21File.Write("*"); else this.ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // Lists without a null guard. The list writer writes a null list as "$".
            this.HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            // Like HasPropertySets, this list skips the "*" check, so the list's own writer alone
            // decides what is emitted.
            this.RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Tag == null) p21File.Write("$"); else if (this.Tag.IsDerived) p21File.Write("*"); else this.Tag.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ElementType == null) p21File.Write("$"); else if (this.ElementType.IsDerived) p21File.Write("*"); else this.ElementType.WriteToP21(p21File);
            p21File.Write(",");
            // The enum-typed value is tested for null and IsDerived the same way as every other
            // single value.
            if (this.PredefinedType == null) p21File.Write("$"); else if (this.PredefinedType.IsDerived) p21File.Write("*"); else this.PredefinedType.WriteToP21(p21File);
            p21File.Write(")");
        }


    }
}
