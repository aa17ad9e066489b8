/*
 * Defines a stair building element that adds one field, ShapeType, to the inherited attributes.
 * WriteToP21 writes the stair as a STEP Part 21 record body: the upper-cased type name and nine
 * positional values. These are the eight values IfcElement writes, then ShapeType.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcStair : IfcBuildingElement
    {
        /// <summary>
        /// Written ninth and last; null gives $ and a derived value gives *.
        /// </summary>
        [ImmediateAttribute()]public IfcStairTypeEnum ShapeType;

        public IfcStair()
        {
        }

        /// <summary>
        /// With every attribute null this writes IFCSTAIR($,$,$,$,$,$,$,$,$). The list is written
        /// inline rather than by calling the base override, so an edit to the shared attribute
        /// order must also be made here.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Each value is checked for null first, then for IsDerived, and only then written, so
            // a null value is never dereferenced.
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
                // Entity references are written as #EIN, for example #12 for a target whose EIN is
                // 12.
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
            // ShapeType is written by its own WriteToP21; its exact text depends on that type.
            if (this.ShapeType == null) p21File.Write("$");
            else if (this.ShapeType.IsDerived) p21File.Write("*");
            else
            {
                this.ShapeType.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

   }
} //IfcStair
