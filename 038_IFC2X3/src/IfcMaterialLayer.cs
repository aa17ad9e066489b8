/*
 * Models one layer of a material layer set, with its material, thickness and ventilation flag, and
 * writes those three as a Part 21 record in that order. The owning set sits in an inverse field
 * that is never written, so a layer reaches its set only through the set's own layer list.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcMaterialLayer : EbInstanceModel.P21Instance
    {
        #region Member Fields

        [ImmediateAttribute()]
        public IfcMaterial Material;
        [ImmediateAttribute()]
        public IfcPositiveLengthMeasure LayerThickness;
        [ImmediateAttribute()]
        public IfcLogical IsVentilated;
        [InverseAttribute()]
        public IfcMaterialLayerSet ToMaterialLayerSet;
        #endregion
        #region Constructor
        public IfcMaterialLayer() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            // The record name comes from the runtime type, upper-cased, so this class writes
            // IFCMATERIALLAYER, and a subclass that inherits this method writes its own name.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Material == null) p21File.Write("$");
            else if (this.Material.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Material.EIN);
            p21File.Write(",");
            if (this.LayerThickness == null) p21File.Write("$");
            else if (this.LayerThickness.IsDerived) p21File.Write("*");
            else this.LayerThickness.WriteToP21(p21File);
            p21File.Write(",");
            if (this.IsVentilated == null) p21File.Write("$");
            else if (this.IsVentilated.IsDerived) p21File.Write("*");
            else this.IsVentilated.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion
    }
}
