/*
 * Pairs a value with its unit and writes them as a two-attribute Part 21 record, value first. Both
 * fields are select wrappers, and the null and derived tests are made on the value each one wraps.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcMeasureWithUnit : EbInstanceModel.P21Instance
    {
        #region Member Fields

        [ImmediateAttribute()]
        public IfcValue ValueComponent;
        [ImmediateAttribute()]
        public IfcUnit UnitComponent;
        #endregion
        #region Constructor
        public IfcMeasureWithUnit() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // ValueComponent itself must be non-null, because .Value is read without a check. The
            // $ and * tests look at the wrapped value, while the actual writing goes through the
            // wrapper.
            if (this.ValueComponent.Value == null) p21File.Write("$");
            else if (this.ValueComponent.Value.IsDerived) p21File.Write("*");
            else this.ValueComponent.WriteToP21(p21File);
            p21File.Write(",");
            if (this.UnitComponent.Value == null) p21File.Write("$");
            else if (this.UnitComponent.Value.IsDerived) p21File.Write("*");
            else this.UnitComponent.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion
    }
}
