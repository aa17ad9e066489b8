/*
 * Records optical measures of a material (transmittance, emissivity and reflectance) and writes
 * them as a ten-attribute Part 21 record. The record holds the inherited material reference, then
 * the nine ratio measures in declaration order. Null writes $, derived writes *, and otherwise
 * each measure writes itself, while the material goes out as an instance reference.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcOpticalMaterialProperties : IfcMaterialProperties
    {
        #region Member Fields

        /// <summary>
        /// All nine fields share one measure type, so swapping two write blocks still compiles and
        /// raises no error; it only puts values in the wrong slots.
        /// </summary>
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure VisibleTransmittance;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure SolarTransmittance;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure ThermalIrTransmittance;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure ThermalIrEmissivityBack;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure ThermalIrEmissivityFront;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure VisibleReflectanceBack;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure VisibleReflectanceFront;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure SolarReflectanceFront;
        [ImmediateAttribute()]
        public IfcPositiveRatioMeasure SolarReflectanceBack;
        #endregion
        #region Constructor
        public IfcOpticalMaterialProperties() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The material is written by reference, so EIN 21 becomes #21.
            if (this.Material == null) p21File.Write("$");
            else if (this.Material.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Material.EIN);
            p21File.Write(",");
            if (this.VisibleTransmittance == null) p21File.Write("$");
            else if (this.VisibleTransmittance.IsDerived) p21File.Write("*");
            else this.VisibleTransmittance.WriteToP21(p21File);
            p21File.Write(",");
            if (this.SolarTransmittance == null) p21File.Write("$");
            else if (this.SolarTransmittance.IsDerived) p21File.Write("*");
            else this.SolarTransmittance.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ThermalIrTransmittance == null) p21File.Write("$");
            else if (this.ThermalIrTransmittance.IsDerived) p21File.Write("*");
            else this.ThermalIrTransmittance.WriteToP21(p21File);
            p21File.Write(",");
            // For emissivity, back is written before front, matching the field order.
            if (this.ThermalIrEmissivityBack == null) p21File.Write("$");
            else if (this.ThermalIrEmissivityBack.IsDerived) p21File.Write("*");
            else this.ThermalIrEmissivityBack.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ThermalIrEmissivityFront == null) p21File.Write("$");
            else if (this.ThermalIrEmissivityFront.IsDerived) p21File.Write("*");
            else this.ThermalIrEmissivityFront.WriteToP21(p21File);
            p21File.Write(",");
            if (this.VisibleReflectanceBack == null) p21File.Write("$");
            else if (this.VisibleReflectanceBack.IsDerived) p21File.Write("*");
            else this.VisibleReflectanceBack.WriteToP21(p21File);
            p21File.Write(",");
            if (this.VisibleReflectanceFront == null) p21File.Write("$");
            else if (this.VisibleReflectanceFront.IsDerived) p21File.Write("*");
            else this.VisibleReflectanceFront.WriteToP21(p21File);
            p21File.Write(",");
            // Solar reflectance goes front before back, the reverse of the two pairs above. The
            // slots follow field declaration order, so reordering either the fields or these
            // blocks to make the pairs match would move values into other positions.
            if (this.SolarReflectanceFront == null) p21File.Write("$");
            else if (this.SolarReflectanceFront.IsDerived) p21File.Write("*");
            else this.SolarReflectanceFront.WriteToP21(p21File);
            p21File.Write(",");
            if (this.SolarReflectanceBack == null) p21File.Write("$");
            else if (this.SolarReflectanceBack.IsDerived) p21File.Write("*");
            else this.SolarReflectanceBack.WriteToP21(p21File);
            // A fully unset instance writes IFCOPTICALMATERIALPROPERTIES followed by ten $
            // markers.
            p21File.Write(")");
        }
        #endregion
    }
}
