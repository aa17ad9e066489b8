/*
 * Writes one cooling tower type as a positional entity record. The record is the upper-cased class
 * name followed by ten slots: nine inherited attributes, then PredefinedType. Each single-valued
 * slot is $ when null, * when derived, and otherwise its value. OwnerHistory is the exception and
 * is written as a # reference. The collection slots HasPropertySets and RepresentationMaps
 * delegate to their own writers. Nothing after the closing parenthesis is written.
 */
using System;
using System.IO;
using EbInstanceModel;
namespace IFC2X3
{
public class IfcCoolingTowerType : IfcEnergyConversionDeviceType
{
    /// <summary>
    /// The only attribute this class adds; it lands in the final slot.
    /// </summary>
    [ImmediateAttribute] public IfcCoolingTowerTypeEnum PredefinedType;
    public IfcCoolingTowerType() { }
    public override void WriteToP21(StreamWriter p21File)
    {
            // Uses the runtime type, so the keyword follows the actual class, not the declaring
            // one.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null) p21File.Write("$");
            else
            {
                if (GlobalId.IsDerived)
                    p21File.Write("*");
                else
                    GlobalId.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Unlike its neighbours, OwnerHistory is not inlined; its slot holds # followed by the
            // referenced instance's EIN.
            if (OwnerHistory == null)
                p21File.Write("$");
            else
            {
                if (OwnerHistory.IsDerived)
                    p21File.Write("*");
                else
                    p21File.Write("#" + OwnerHistory.EIN);
            }
            p21File.Write(",");
            if (Name == null)
                p21File.Write("$");
            else
            {
                if (Name.IsDerived)
                    p21File.Write("*");
                else
                    Name.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else
            {
                if (Description.IsDerived)
                    p21File.Write("*");
                else
                    Description.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Each block writes exactly one slot, and the commas between blocks are what fix each
            // attribute's position. Removing a block without its comma would shift all later
            // values.
            if (ApplicableOccurrence == null)
                p21File.Write("$");
            else
            {
                if (ApplicableOccurrence.IsDerived)
                    p21File.Write("*");
                else
                    ApplicableOccurrence.WriteToP21(p21File);
            }
            p21File.Write(",");
            HasPropertySets.WriteToP21(p21File);
            p21File.Write(",");
            // The collection slot's text is entirely up to the list writer; this method adds only
            // the separating commas.
            RepresentationMaps.WriteToP21(p21File);
            p21File.Write(",");
            if (Tag == null)
                p21File.Write("$");
            else
            {
                if (Tag.IsDerived)
                    p21File.Write("*");
                else
                    Tag.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (ElementType == null)
                p21File.Write("$");
            else
            {
                if (ElementType.IsDerived)
                    p21File.Write("*");
                else
                    ElementType.WriteToP21(p21File);
            }
            p21File.Write(",");
            // Checked like the other slots: $ when null, * when derived, otherwise the value's own
            // text, then the closing parenthesis.
            if (PredefinedType == null)
                p21File.Write("$");
            else
            {
                if (PredefinedType.IsDerived)
                    p21File.Write("*");
                else
                    PredefinedType.WriteToP21(p21File);
            }
            p21File.Write(")");
    }
}
}
