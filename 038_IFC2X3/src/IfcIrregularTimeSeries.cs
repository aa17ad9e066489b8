/*
 * Extends a time series with a list of irregularly spaced values and writes it as a Part 21
 * record. WriteToP21 does not call the base writer. Instead it repeats the eight base attributes
 * in the base order and then appends Values, so any change to the base writer has to be mirrored
 * here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcIrregularTimeSeries : IFC2X3.IfcTimeSeries {
        [ImmediateAttribute] 
        public List<IFC2X3.IfcIrregularTimeSeriesValue> Values;

        public IfcIrregularTimeSeries() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
            { if(Name==null) p21File.Write("$"); else if (Name.IsDerived) p21File.Write("*"); else Name.WriteToP21(p21File); }
			p21File.Write(",");
            { if(Description==null) p21File.Write("$"); else if (Description.IsDerived) p21File.Write("*"); else Description.WriteToP21(p21File); }
			p21File.Write(",");
            { if(StartTime.Value==null) p21File.Write("$"); else if (StartTime.Value.IsDerived) p21File.Write("*"); else StartTime.WriteToP21(p21File); }
			p21File.Write(",");
            { if(EndTime.Value==null) p21File.Write("$"); else if (EndTime.Value.IsDerived) p21File.Write("*"); else EndTime.WriteToP21(p21File); }
			p21File.Write(",");
            { if(TimeSeriesDataType==null) p21File.Write("$"); else if (TimeSeriesDataType.IsDerived) p21File.Write("*"); else TimeSeriesDataType.WriteToP21(p21File); }
			p21File.Write(",");
            { if(DataOrigin==null) p21File.Write("$"); else if (DataOrigin.IsDerived) p21File.Write("*"); else DataOrigin.WriteToP21(p21File); }
			p21File.Write(",");
            { if(UserDefinedDataOrigin==null) p21File.Write("$"); else if (UserDefinedDataOrigin.IsDerived) p21File.Write("*"); else UserDefinedDataOrigin.WriteToP21(p21File); }
			p21File.Write(",");
            { if(Unit.Value==null) p21File.Write("$"); else if (Unit.Value.IsDerived) p21File.Write("*"); else Unit.WriteToP21(p21File); }
			p21File.Write(",");
            // Values is written with no null or derived check, and the list's own writer decides
            // how its elements appear.
            Values.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
