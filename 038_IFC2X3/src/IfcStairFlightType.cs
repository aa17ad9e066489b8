/*
 * Serializes a stair flight type into one STEP Part 21 record body with ten positional attributes.
 * Nine are the fields IfcElementType writes, and PredefinedType is appended. Single values become
 * "$" when null, "*" when IsDerived, or their own written form. OwnerHistory becomes a "#"
 * reference to its EIN. The two lists write themselves.
 */
namespace IFC2X3 {
    using System;
    using System.IO;
    using EbInstanceModel;

    public class IfcStairFlightType : IfcBuildingElementType {

        #region Attributes
        /// <summary>
        /// Predefined stair flight kind, appended as the tenth field.
        /// </summary>
        [ImmediateAttribute()] public IfcStairFlightTypeEnum PredefinedType; // IfcStairFlightTypeEnum,
        #endregion Attributes

        #region Constructors

        /// <summary>
        ///   parameterless
        /// </summary>
        public IfcStairFlightType() {
        }

        #endregion Constructors

        /// <summary>
        /// The full inherited sequence is repeated instead of calling the base writer, which would
        /// already have closed the record.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {        // IfcStairFlightType
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) p21File.Write("$"); else if (this.GlobalId.IsDerived) p21File.Write("*"); else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // Written as a reference to its EIN, never inline.
            if (this.OwnerHistory == null) p21File.Write("$"); else if (this.OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.OwnerHistory.EIN);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$"); else if (this.Description.IsDerived) p21File.Write("*"); else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ApplicableOccurrence == null) p21File.Write("$"); else if (this.ApplicableOccurrence.IsDerived) p21File.Write("*"); else this.ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // Neither list is checked for null or IsDerived before it writes itself.
            this.HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            this.RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Tag == null) p21File.Write("$"); else if (this.Tag.IsDerived) p21File.Write("*"); else this.Tag.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ElementType == null) p21File.Write("$"); else if (this.ElementType.IsDerived) p21File.Write("*"); else this.ElementType.WriteToP21(p21File);
            p21File.Write(",");
            // Same null, IsDerived and self-write handling as the other single values.
            if (this.PredefinedType == null) p21File.Write("$"); else if (this.PredefinedType.IsDerived) p21File.Write("*"); else this.PredefinedType.WriteToP21(p21File);
            p21File.Write(")");
        }


    }
}
