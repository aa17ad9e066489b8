/*
 * Defines a slab building element that adds one field, PredefinedType, to the inherited
 * attributes. WriteToP21 serializes the slab as a STEP Part 21 record body: the upper-cased type
 * name and nine positional values. These are the eight values IfcElement writes, followed by
 * PredefinedType.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcSlab : IfcBuildingElement
    {
        /// <summary>
        /// Ninth positional value; null gives $ and a derived value gives *.
        /// </summary>
        [ImmediateAttribute()]public IfcSlabTypeEnum PredefinedType;

        public IfcSlab()
        {
        }

        /// <summary>
        /// With every attribute null this writes IFCSLAB($,$,$,$,$,$,$,$,$). No instance label or
        /// terminator is written here, only the name and the parenthesized list.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // The name comes from GetType at run time, so a subclass inheriting this override
            // prints its own name.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) p21File.Write("$");
            else if (this.GlobalId.IsDerived) p21File.Write("*");
            else
            {
                this.GlobalId.WriteToP21(p21File);
            }
            p21File.Write(",");
            // OwnerHistory, ObjectPlacement and Representation are emitted as # plus the target's
            // EIN; the remaining values serialize themselves.
            if (this.OwnerHistory == null) p21File.Write("$");
            else if (this.OwnerHistory.IsDerived) p21File.Write("*");
            else
            {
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
            // A comma is written before PredefinedType. Because values are positional, leaving out
            // any earlier block would make a reader assign PredefinedType to the wrong attribute.
            p21File.Write(",");
            if (this.PredefinedType == null) p21File.Write("$");
            else if (this.PredefinedType.IsDerived) p21File.Write("*");
            else
            {
                this.PredefinedType.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

   }
} //IfcSlab
