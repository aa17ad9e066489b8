/*
 * Holds three IfcThermodynamicTemperatureMeasure values for a static load and writes them as a
 * four-field Part 21 record: Name, then DeltaT_Constant, DeltaT_Y and DeltaT_Z. Each field is $
 * when null, * when IsDerived, and otherwise the value's own WriteToP21 output.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcStructuralLoadTemperature : IfcStructuralLoadStatic
    {
        [EbInstanceModel.ImmediateAttribute] public IfcThermodynamicTemperatureMeasure DeltaT_Constant;
        [EbInstanceModel.ImmediateAttribute] public IfcThermodynamicTemperatureMeasure DeltaT_Y;
        [EbInstanceModel.ImmediateAttribute] public IfcThermodynamicTemperatureMeasure DeltaT_Z;

        public IfcStructuralLoadTemperature() { }


        /// <summary>
        /// Name is repeated here instead of calling the base method, because that method's closing
        /// ')' would end the record early. Example: only DeltaT_Constant set gives
        /// IFCSTRUCTURALLOADTEMPERATURE($,t,$,$), where t is that measure's output.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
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
            if (DeltaT_Constant == null)
            {
                p21File.Write("$");
            }
            else if (DeltaT_Constant.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                DeltaT_Constant.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (DeltaT_Y == null)
            {
                p21File.Write("$");
            }
            else if (DeltaT_Y.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                DeltaT_Y.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (DeltaT_Z == null)
            {
                p21File.Write("$");
            }
            else if (DeltaT_Z.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                DeltaT_Z.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

    }
}
