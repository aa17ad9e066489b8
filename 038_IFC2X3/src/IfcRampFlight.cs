/*
 * Defines a ramp flight building element with no attributes of its own. Its WriteToP21 therefore
 * writes the same eight positional values as IfcElement, under the name IFCRAMPFLIGHT.
 */
using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    public class IfcRampFlight : IfcBuildingElement
    {

        public IfcRampFlight()
        {
        }

        /// <summary>
        /// With every attribute null this writes IFCRAMPFLIGHT($,$,$,$,$,$,$,$). Only the name and
        /// the parenthesized list are produced.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            // The upper-cased runtime type name is used, so a subclass inheriting this override
            // would print its own name with this attribute list.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Null is checked before IsDerived, so a missing value writes $ without touching the
            // object, and a derived one writes *.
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
                // Entity references are written as # plus the referenced object's EIN, not as the
                // object's contents.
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
            // Tag is the last value, so the closing parenthesis follows it directly with no
            // trailing comma.
            if (this.Tag == null) p21File.Write("$");
            else if (this.Tag.IsDerived) p21File.Write("*");
            else
            {
                this.Tag.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

   }
} //IfcRampFlight
