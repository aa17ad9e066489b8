/*
 * Defines a wall building element with no attributes of its own. Its WriteToP21 writes the same
 * eight positional values as IfcElement, under the name IFCWALL.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcWall : IfcBuildingElement
    {

        public IfcWall()
        {
        }

        /// <summary>
        /// With every attribute null this writes IFCWALL($,$,$,$,$,$,$,$). Only the name and the
        /// parenthesized list are produced.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // The runtime type name is used, upper-cased, so a subclass inheriting this override
            // would print its own name.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // For each value, null gives $, IsDerived gives *, and otherwise the value writes
            // itself. The null test comes first to avoid reading IsDerived on null.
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
                // Referenced entities are written as # plus their EIN rather than being expanded
                // inline.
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
            // The list closes directly after Tag, the eighth value, with no trailing comma.
            p21File.Write(")");
        }

   }
} //IfcWall
