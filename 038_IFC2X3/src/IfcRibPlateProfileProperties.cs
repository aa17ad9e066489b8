/*
 * Writes rib plate profile properties as a Part 21 record with seven slots. The record starts with
 * ProfileName and the ProfileDefinition reference inherited from profile properties. Thickness,
 * RibHeight, RibWidth, RibSpacing and Direction follow, in that order. Each slot is "$" when
 * unset, "*" when derived, a "#" reference for the profile definition, or the value's own text.
 */
using EbInstanceModel;
using System.IO;

namespace IFC2X3
{
    //ENTITY IfcRibPlateProfileProperties
    //SUBTYPE OF(IfcProfileProperties);
    //  	Thickness        : IfcPositiveLengthMeasure;
    //  	RibHeight        : IfcPositiveLengthMeasure;
    //  	RibWidth         : IfcPositiveLengthMeasure;
    //  	RibSpacing       : IfcPositiveLengthMeasure;
    //  	Direction        : IfcRibPlateDirectionEnum;
    //END_ENTITY;	
    public class IfcRibPlateProfileProperties : IfcProfileProperties
    {
        /// <summary>
        /// The four length measures are written in this same order, and the order must match the
        /// schema for positional reading.
        /// </summary>
        [ImmediateAttribute]
        public IfcPositiveLengthMeasure Thickness;
        [ImmediateAttribute]
        public IfcPositiveLengthMeasure RibHeight;
        [ImmediateAttribute]
        public IfcPositiveLengthMeasure RibWidth;
        [ImmediateAttribute]
        public IfcPositiveLengthMeasure RibSpacing;
        [ImmediateAttribute]
        public IfcRibPlateDirectionEnum Direction;

        /// <summary>
        /// Parameterless constructor needed by the factory. 
        /// Note:
        /// Never use this constructor to create instances. Use P21Factory.geEntity() or P21Reader.ReadObject() to create instances.
        /// </summary>
        public IfcRibPlateProfileProperties() : base() { }

        /// <summary>
        /// Export this instance to p21. 
        /// </summary>
        /// <param name="p21File"></param>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // ProfileName is a value and writes its own text; ProfileDefinition below is an entity
            // and is written as a reference.
            if (ProfileName == null) p21File.Write("$");
            else if (ProfileName.IsDerived) p21File.Write("*");
            else ProfileName.WriteToP21(p21File);
            p21File.Write(",");
            // A profile definition with EIN 40 produces "#40" in this slot.
            if (ProfileDefinition == null) p21File.Write("$");
            else if (ProfileDefinition.IsDerived) p21File.Write("*");
            else p21File.Write("#" + ProfileDefinition.EIN);
            p21File.Write(",");
            // Each measure is tested on its own, so one unset measure yields "$" in its slot while
            // the others still write values.
            if (Thickness == null) p21File.Write("$");
            else if (Thickness.IsDerived) p21File.Write("*");
            else Thickness.WriteToP21(p21File);
            p21File.Write(",");
            if (RibHeight == null) p21File.Write("$");
            else if (RibHeight.IsDerived) p21File.Write("*");
            else RibHeight.WriteToP21(p21File);
            p21File.Write(",");
            if (RibWidth == null) p21File.Write("$");
            else if (RibWidth.IsDerived) p21File.Write("*");
            else RibWidth.WriteToP21(p21File);
            p21File.Write(",");
            if (RibSpacing == null) p21File.Write("$");
            else if (RibSpacing.IsDerived) p21File.Write("*");
            else RibSpacing.WriteToP21(p21File);
            p21File.Write(",");
            // Direction is written with its own writer in the last slot, after the four measures.
            if (Direction == null) p21File.Write("$");
            else if (Direction.IsDerived) p21File.Write("*");
            else Direction.WriteToP21(p21File);
            // Six commas separate the seven slots before this closing parenthesis.
            p21File.Write(")");
        }
    }
}
