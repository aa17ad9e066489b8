/*
 * Defines a ramp building element whose one added field, ShapeType, is serialized after the
 * inherited attributes. WriteToP21 writes the entity as a STEP Part 21 record body: the
 * upper-cased type name and nine positional values. These are the eight values that IfcElement
 * also writes, followed by ShapeType.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcRamp : IfcBuildingElement
    {
        /// <summary>
        /// Ninth and last positional value; null gives $ and a derived value gives *.
        /// </summary>
        [ImmediateAttribute()]public IfcRampTypeEnum ShapeType;

        public IfcRamp()
        {
        }

        /// <summary>
        /// With every attribute null this writes IFCRAMP($,$,$,$,$,$,$,$,$). The whole list is
        /// written here rather than by calling the base override, so any change to the shared
        /// attribute order must be repeated in this method.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId == null) p21File.Write("$");
            else if (this.GlobalId.IsDerived) p21File.Write("*");
            else
            {
                this.GlobalId.WriteToP21(p21File);
            }
            p21File.Write(",");
            // OwnerHistory, ObjectPlacement and Representation are written as #EIN references; the
            // other values are written by their own WriteToP21.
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
            p21File.Write(",");
            // ShapeType uses the same null-then-derived check as the other attributes, so a null
            // value is never dereferenced.
            if (this.ShapeType == null) p21File.Write("$");
            else if (this.ShapeType.IsDerived) p21File.Write("*");
            else
            {
                this.ShapeType.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

   }
} //IfcRamp
