/*
 * Describes how a layer set is applied: which set, along which direction and sense, and at what
 * offset from a reference line. WriteToP21 writes these four attributes in declaration order as
 * one Part 21 record. The set is written as an instance reference, and the two enumerations and
 * the length are written through their own writers.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcMaterialLayerSetUsage : EbInstanceModel.P21Instance
    {
        #region Member Fields

        [ImmediateAttribute()]
        public IfcMaterialLayerSet ForLayerSet;
        [ImmediateAttribute()]
        public IfcLayerSetDirectionEnum LayerSetDirection;
        [ImmediateAttribute()]
        public IfcDirectionSenseEnum DirectionSense;
        [ImmediateAttribute()]
        public IfcLengthMeasure OffsetFromReferenceLine;
        #endregion
        #region Constructor
        public IfcMaterialLayerSetUsage() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // An unset layer set writes $; a set with EIN 3 starts the record as
            // IFCMATERIALLAYERSETUSAGE(#3, and the other attributes follow.
            if (this.ForLayerSet == null) p21File.Write("$");
            else if (this.ForLayerSet.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.ForLayerSet.EIN);
            p21File.Write(",");
            // The two enumeration fields are compared with null and carry IsDerived, so they are
            // wrapper objects rather than C# enums. They therefore take the same $ and * handling
            // as the length measure.
            if (this.LayerSetDirection == null) p21File.Write("$");
            else if (this.LayerSetDirection.IsDerived) p21File.Write("*");
            else this.LayerSetDirection.WriteToP21(p21File);
            p21File.Write(",");
            if (this.DirectionSense == null) p21File.Write("$");
            else if (this.DirectionSense.IsDerived) p21File.Write("*");
            else this.DirectionSense.WriteToP21(p21File);
            p21File.Write(",");
            if (this.OffsetFromReferenceLine == null) p21File.Write("$");
            else if (this.OffsetFromReferenceLine.IsDerived) p21File.Write("*");
            else this.OffsetFromReferenceLine.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion
    }
}
