/*
 * Writes a construction equipment resource as a nine-attribute Part 21 entity built entirely from
 * inherited fields, since the class declares none of its own. The five object-level slots come
 * first, followed by four resource slots. Each slot is "$" when null and "*" when derived.
 * Otherwise the two entity-typed slots become "#" references and the rest use their own writers.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConstructionEquipmentResource : IfcConstructionResource
{


    #region INSTANCE CODE
    public IfcConstructionEquipmentResource () {}
    #endregion

    #region WRITE METHODS
    /// <summary>
    /// Slot order follows the inheritance chain from the most general level down, and every
    /// position must keep that order because Part 21 matches attributes by position alone.
    /// </summary>
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.GlobalId is null)
                p21File.Write("$");
            else if (this.GlobalId.IsDerived)
                p21File.Write("*");
            else
            this.GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is an entity and so appears only as a "#" reference to its EIN, unlike
            // the labels and identifiers around it, which write their values.
            if (this.OwnerHistory is null)
                p21File.Write("$");
            else if (this.OwnerHistory.IsDerived)
                p21File.Write("*");
            else
            p21File.Write($"#{this.OwnerHistory.EIN}");
            p21File.Write(",");
            if (this.Name is null)
                p21File.Write("$");
            else if (this.Name.IsDerived)
                p21File.Write("*");
            else
            this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description is null)
                p21File.Write("$");
            else if (this.Description.IsDerived)
                p21File.Write("*");
            else
            this.Description.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ObjectType is null)
                p21File.Write("$");
            else if (this.ObjectType.IsDerived)
                p21File.Write("*");
            else
            this.ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ResourceIdentifier is null)
                p21File.Write("$");
            else if (this.ResourceIdentifier.IsDerived)
                p21File.Write("*");
            else
            this.ResourceIdentifier.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ResourceGroup is null)
                p21File.Write("$");
            else if (this.ResourceGroup.IsDerived)
                p21File.Write("*");
            else
            this.ResourceGroup.WriteToP21(p21File);
            p21File.Write(",");
            // ResourceConsumption is tested on the field itself rather than through a Value, and
            // its writer emits its own textual form.
            if (this.ResourceConsumption is null)
                p21File.Write("$");
            else if (this.ResourceConsumption.IsDerived)
                p21File.Write("*");
            else
            this.ResourceConsumption.WriteToP21(p21File);
            p21File.Write(",");
            // BaseQuantity is likewise written as a "#" reference. With every field null, the
            // whole record is IFCCONSTRUCTIONEQUIPMENTRESOURCE($,$,$,$,$,$,$,$,$).
            if (this.BaseQuantity is null)
                p21File.Write("$");
            else if (this.BaseQuantity.IsDerived)
                p21File.Write("*");
            else
            p21File.Write($"#{this.BaseQuantity.EIN}");
            p21File.Write(")");
        }
        #endregion


    }
}
