/*
 * Defines a roof building element that adds one field, ShapeType, to the inherited attributes.
 * WriteToP21 serializes it as a STEP Part 21 record body: the upper-cased type name followed by
 * nine positional values. These are the eight values IfcElement writes, then ShapeType.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcRoof : IfcBuildingElement
    {
        /// <summary>
        /// Serialized ninth, immediately before the closing parenthesis.
        /// </summary>
        [ImmediateAttribute()]public IfcRoofTypeEnum ShapeType;

        public IfcRoof()
        {
        }

        /// <summary>
        /// With every attribute null this writes IFCROOF($,$,$,$,$,$,$,$,$). All nine values are
        /// written inline here instead of by calling the base override, so the order must be kept
        /// in step with the other element types by hand.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // For each value, null gives $, IsDerived gives *, and otherwise the value writes
            // itself. The null test comes first so IsDerived is never read on null.
            if (this.GlobalId == null) p21File.Write("$");
            else if (this.GlobalId.IsDerived) p21File.Write("*");
            else
            {
                this.GlobalId.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.OwnerHistory == null) p21File.Write("$");
            else if (this.OwnerHistory.IsDerived) p21File.Write("*");
            else
            {
                // Referenced entities appear as #EIN; for example, an owner history with EIN 7 is
                // written as #7.
                p21File.Write("#" + this.OwnerHistory.EIN);
            }
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else
            {
                this.Name.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$");
            else if (this.Description.IsDerived) p21File.Write("*");
            else
            {
                this.Description.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.ObjectType == null) p21File.Write("$");
            else if (this.ObjectType.IsDerived) p21File.Write("*");
            else
            {
                this.ObjectType.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (this.ObjectPlacement == null) p21File.Write("$");
            else if (this.ObjectPlacement.IsDerived) p21File.Write("*");
            else
            {
                p21File.Write("#" + this.ObjectPlacement.EIN);
            }
            p21File.Write(",");
            if (this.Representation == null) p21File.Write("$");
            else if (this.Representation.IsDerived) p21File.Write("*");
            else
            {
                p21File.Write("#" + this.Representation.EIN);
            }
            p21File.Write(",");
            if (this.Tag == null) p21File.Write("$");
            else if (this.Tag.IsDerived) p21File.Write("*");
            else
            {
                this.Tag.WriteToP21(p21File);
            }
            p21File.Write(",");
            // ShapeType is written by its own WriteToP21 unless it is null or derived; the text it
            // produces depends on that type.
            if (this.ShapeType == null) p21File.Write("$");
            else if (this.ShapeType.IsDerived) p21File.Write("*");
            else
            {
                this.ShapeType.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

   }
} //IfcRoof
