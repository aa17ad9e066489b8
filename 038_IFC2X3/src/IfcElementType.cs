/*
 * Serializes an element type into one STEP Part 21 record body with nine positional attributes.
 * Single values become "$" when null, "*" when IsDerived, or their own written form. OwnerHistory
 * becomes "#" plus its EIN, and the two list attributes write themselves. Subclasses shown here
 * add a tenth field by repeating this whole sequence.
 */
namespace IFC2X3 {
    using System;
    using System.IO;
    using EbInstanceModel;

    public class IfcElementType : IfcTypeProduct {

        #region Attributes
        /// <summary>
        /// Free-text element type label, written as the ninth and last field.
        /// </summary>
        [ImmediateAttribute()] public IfcLabel ElementType; // IfcLabel,
        #endregion Attributes

        #region Constructors

        /// <summary>
        ///   parameterless
        /// </summary>
        public IfcElementType() {
        }

        #endregion Constructors

        /// <summary>
        /// Because the record name comes from GetType(), a subclass without its own override would
        /// reuse these nine fields under its own name.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {          // IfcElementType
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) p21File.Write("$"); else if (this.GlobalId.IsDerived) p21File.Write("*"); else this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is another instance, so only its EIN is written.
            if (this.OwnerHistory == null) p21File.Write("$"); else if (this.OwnerHistory.IsDerived) p21File.Write("*"); else p21File.Write("#" + this.OwnerHistory.EIN);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$"); else if (this.Name.IsDerived) p21File.Write("*"); else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$"); else if (this.Description.IsDerived) p21File.Write("*"); else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ApplicableOccurrence == null) p21File.Write("$"); else if (this.ApplicableOccurrence.IsDerived) p21File.Write("*"); else this.ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // The lists bypass the "$" and "*" checks, so their writer handles their whole output.
            this.HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            this.RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Tag == null) p21File.Write("$"); else if (this.Tag.IsDerived) p21File.Write("*"); else this.Tag.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ElementType == null) p21File.Write("$"); else if (this.ElementType.IsDerived) p21File.Write("*"); else this.ElementType.WriteToP21(p21File);
            p21File.Write(")");
        }


    }
}
