/*
 * Writes a transformer type as one STEP Part 21 entity: the upper-cased class name, then ten
 * comma-separated attributes with the nine inherited ones first and PredefinedType last. '$' marks
 * a null attribute, '*' a derived one, and '#' plus its EIN is used for OwnerHistory. All other
 * values are written by their own WriteToP21, so the attributes can only be told apart by
 * position.
 */
using EbInstanceModel;
using System;
using System.IO;
using System.Resources;

namespace IFC2X3
{
    /// <summary>
    /// Only PredefinedType is declared; the override writes the inherited attributes itself.
    /// </summary>
    public class IfcTransformerType : IfcEnergyConversionDeviceType
    { // : IfcEnergyConversionDeviceType
        [Immediate]
        public IfcTransformerTypeEnum PredefinedType;
        /// <summary>
        /// PredefinedType is left null, which is written as '$'.
        /// </summary>
        public IfcTransformerType() { }
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null)
                p21File.Write("$");            
            else if (GlobalId.IsDerived)
                p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is written as a reference, for example #7.
            if (OwnerHistory == null)
                p21File.Write("$");            
            else if (OwnerHistory.IsDerived)
                p21File.Write("*");
            else p21File.Write("#" + OwnerHistory.EIN);
            p21File.Write(",");
            if (Name == null)
                p21File.Write("$");            
            else if (Name.IsDerived)
                p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");            
            else if (Description.IsDerived)
                p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            if (ApplicableOccurrence == null)
                p21File.Write("$");            
            else if (ApplicableOccurrence.IsDerived)
                p21File.Write("*");
            else ApplicableOccurrence.WriteToP21(p21File);
            p21File.Write(",");
            // Neither list has a '$' or '*' branch; each one writes its whole slot.
            HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (Tag == null)
                p21File.Write("$");            
            else if (Tag.IsDerived)
                p21File.Write("*");
            else Tag.WriteToP21(p21File);
            p21File.Write(",");
            if (ElementType == null)
                p21File.Write("$");            
            else if (ElementType.IsDerived)
                p21File.Write("*");
            else ElementType.WriteToP21(p21File);
            p21File.Write(",");
            if (PredefinedType == null)
                p21File.Write("$");            
            else if (PredefinedType.IsDerived)
                p21File.Write("*");
            else PredefinedType.WriteToP21(p21File);
            // Ten slots, separated by nine commas, end here.
            p21File.Write(")");
        }
    }
}
