/*
 * Extends the product representation record with one material reference. WriteToP21 writes all
 * four attributes itself: the inherited name, description and representation list, then the
 * material. It cannot call the base writer and append, because that writer closes the record's
 * parenthesis after three attributes.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcMaterialDefinitionRepresentation : IfcProductRepresentation
    {
        #region Member Fields

        [ImmediateAttribute()]
        public IfcMaterial RepresentedMaterial;
        #endregion
        #region Constructor
        public IfcMaterialDefinitionRepresentation() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$");
            else if (this.Description.IsDerived) p21File.Write("*");
            else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            Representations.WriteToP21(p21File);
            p21File.Write(",");
            // The material is written as an instance reference (#EIN), while the name and
            // description above write their own values inline.
            if (this.RepresentedMaterial == null) p21File.Write("$");
            else if (this.RepresentedMaterial.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.RepresentedMaterial.EIN);
            p21File.Write(")");
        }
        #endregion
    }
}
