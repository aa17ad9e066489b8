/*
 * Writes a product-assignment relationship as a single Part 21 record: the upper-cased class name,
 * IFCRELASSIGNSTOPRODUCT, then seven attributes. Each optional field is written as $ when null, as
 * * when its IsDerived flag is set, and otherwise either inline or as a #EIN reference.
 */
using System.IO;
using EbInstanceModel;

namespace IFC2X3 {
  public class IfcRelAssignsToProduct : IfcRelAssigns {

    [ImmediateAttribute]
    public IfcProduct RelatingProduct;

    public IfcRelAssignsToProduct () {
    }

    public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write( "(");
            if (GlobalId == null) p21File.Write("$");
            else if (GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write( ",");
            if (OwnerHistory == null) p21File.Write("$");
            else if (OwnerHistory.IsDerived) p21File.Write("*");
            else p21File.Write("#" + OwnerHistory.EIN);
          p21File.Write( ",");
            if (Name == null) p21File.Write("$");
            else if (Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write( ",");
            if (Description == null) p21File.Write("$");
            else if (Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write( ",");
            RelatedObjects.WriteToP21(p21File);
            p21File.Write( ",");
            if (RelatedObjectsType == null) p21File.Write("$");
            else if (RelatedObjectsType.IsDerived) p21File.Write("*");
            else RelatedObjectsType.WriteToP21(p21File);
            p21File.Write( ",");
            // RelatingProduct is the seventh and last field, so an instance with no product set
            // still writes a full record ending in ,$).
            if (RelatingProduct == null) p21File.Write("$");
            else if (RelatingProduct.IsDerived) p21File.Write("*");
            else p21File.Write("#" + RelatingProduct.EIN);
            p21File.Write(")");
        }
  }
}
