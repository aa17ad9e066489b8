/*
 * A single timestamped row of values for an irregular time series, written as a Part 21 record of
 * a date-time select followed by a value list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcIrregularTimeSeriesValue : EbInstanceModel.P21Instance {
        [ImmediateAttribute] 
        public IFC2X3.IfcDateTimeSelect TimeStamp;
        [ImmediateAttribute] 
        public List<IFC2X3.IfcValue> ListValues;

        public IfcIrregularTimeSeriesValue() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
            { if(TimeStamp.Value==null) p21File.Write("$"); else if (TimeStamp.Value.IsDerived) p21File.Write("*"); else TimeStamp.WriteToP21(p21File); }
			p21File.Write(",");
            ListValues.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
