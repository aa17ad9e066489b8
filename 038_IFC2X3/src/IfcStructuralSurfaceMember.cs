/*
 * Writes a structural surface member as a nine-field Part 21 record: seven attributes inherited
 * through IfcStructuralMember, then PredefinedType and Thickness. OwnerHistory, ObjectPlacement
 * and Representation are written as #EIN references to other instances. The other fields,
 * including PredefinedType, go through their own WriteToP21. Each field is $ when null and * when
 * IsDerived.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Adds a predefined type and a thickness to the inherited member attributes, and both are
    /// written after them.
    /// </summary>
    public class IfcStructuralSurfaceMember : IfcStructuralMember
    {
        [EbInstanceModel.ImmediateAttribute] public IfcStructuralSurfaceTypeEnum PredefinedType;
        [EbInstanceModel.ImmediateAttribute] public IfcPositiveLengthMeasure Thickness;

        public IfcStructuralSurfaceMember() { }


        /// <summary>
        /// Every inherited field is written here in order, ahead of the two declared in this class,
        /// without calling the base method. Example: Thickness derived and everything else null
        /// writes IFCSTRUCTURALSURFACEMEMBER($,$,$,$,$,$,$,$,*).
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null)
            {
                p21File.Write("$");
            }
            else if (GlobalId.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                GlobalId.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (OwnerHistory == null)
            {
                p21File.Write("$");
            }
            else if (OwnerHistory.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                // An OwnerHistory whose EIN is 7 is written as #7, and the history's own record is
                // not included here.
                p21File.Write("#" + OwnerHistory.EIN);
            }
            p21File.Write(",");
            if (Name == null)
            {
                p21File.Write("$");
            }
            else if (Name.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                Name.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (Description == null)
            {
                p21File.Write("$");
            }
            else if (Description.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                Description.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (ObjectType == null)
            {
                p21File.Write("$");
            }
            else if (ObjectType.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                ObjectType.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (ObjectPlacement == null)
            {
                p21File.Write("$");
            }
            else if (ObjectPlacement.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                // The placement is likewise written only as a reference to its instance number.
                p21File.Write("#" + ObjectPlacement.EIN);
            }
            p21File.Write(",");
            if (Representation == null)
            {
                p21File.Write("$");
            }
            else if (Representation.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                p21File.Write("#" + Representation.EIN);
            }
            p21File.Write(",");
            // PredefinedType gets the same null and IsDerived checks as the other fields, so an
            // unset value still keeps its eighth slot as $.
            if (PredefinedType == null)
            {
                p21File.Write("$");
            }
            else if (PredefinedType.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                PredefinedType.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Thickness is the ninth and last field.
            if (Thickness == null)
            {
                p21File.Write("$");
            }
            else if (Thickness.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                Thickness.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

    }
}
