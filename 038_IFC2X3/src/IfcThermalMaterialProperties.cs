/*
 * Records thermal measures of a material (heat capacity, boiling and freezing points, and
 * conductivity) and writes them as a five-attribute Part 21 record after the inherited material
 * reference.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcThermalMaterialProperties : IfcMaterialProperties
    {
        #region Member Fields

        [ImmediateAttribute()]
        public IfcSpecificHeatCapacityMeasure SpecificHeatCapacity;
        /// <summary>
        /// Boiling and freezing points share one type, so swapping their write blocks compiles but
        /// puts each value in the other's slot.
        /// </summary>
        [ImmediateAttribute()]
        public IfcThermodynamicTemperatureMeasure BoilingPoint;
        [ImmediateAttribute()]
        public IfcThermodynamicTemperatureMeasure FreezingPoint;
        [ImmediateAttribute()]
        public IfcThermalConductivityMeasure ThermalConductivity;
        #endregion
        #region Constructor
        public IfcThermalMaterialProperties() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            // The record name is the runtime type upper-cased, so a subclass that inherits this
            // method writes its own name with these five attributes.
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // A derived material writes * instead of a reference, so the record then begins
            // IFCTHERMALMATERIALPROPERTIES(*, while EIN 6 would give #6.
            if (this.Material == null) p21File.Write("$");
            else if (this.Material.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.Material.EIN);
            p21File.Write(",");
            if (this.SpecificHeatCapacity == null) p21File.Write("$");
            else if (this.SpecificHeatCapacity.IsDerived) p21File.Write("*");
            else this.SpecificHeatCapacity.WriteToP21(p21File);
            p21File.Write(",");
            if (this.BoilingPoint == null) p21File.Write("$");
            else if (this.BoilingPoint.IsDerived) p21File.Write("*");
            else this.BoilingPoint.WriteToP21(p21File);
            p21File.Write(",");
            if (this.FreezingPoint == null) p21File.Write("$");
            else if (this.FreezingPoint.IsDerived) p21File.Write("*");
            else this.FreezingPoint.WriteToP21(p21File);
            p21File.Write(",");
            if (this.ThermalConductivity == null) p21File.Write("$");
            else if (this.ThermalConductivity.IsDerived) p21File.Write("*");
            else this.ThermalConductivity.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion
    }
}
