/*
 * Base time series holding a name, description, start and end times, data type, data origin,
 * user-defined origin and unit, written as one Part 21 record of those eight attributes. Labels,
 * text and enums write themselves. StartTime, EndTime and Unit are selects, whose wrapped Value
 * decides between "$", "*" and the select's own writer. The irregular time series subclass repeats
 * this sequence in its own writer before its value list, so the two have to keep the same order.
 * DocumentedBy is an inverse link and is not written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcTimeSeries : EbInstanceModel.P21Instance {
        [ImmediateAttribute] 
        public IFC2X3.IfcLabel Name;
        [ImmediateAttribute] 
        public IFC2X3.IfcText Description;
        /// <summary>
        /// The null checks in WriteToP21 read StartTime.Value, so this select wrapper has to be
        /// present even when no time is set.
        /// </summary>
        [ImmediateAttribute] 
        public IFC2X3.IfcDateTimeSelect StartTime;
        [ImmediateAttribute] 
        public IFC2X3.IfcDateTimeSelect EndTime;
        [ImmediateAttribute] 
        public IFC2X3.IfcTimeSeriesDataTypeEnum TimeSeriesDataType;
        [ImmediateAttribute] 
        public IFC2X3.IfcDataOriginEnum DataOrigin;
        [ImmediateAttribute] 
        public IFC2X3.IfcLabel UserDefinedDataOrigin;
        [ImmediateAttribute] 
        public IFC2X3.IfcUnit Unit;
        [InverseAttribute] 
        public List<IFC2X3.IfcTimeSeriesReferenceRelationship> DocumentedBy;

        public IfcTimeSeries() : base() { }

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
			p21File.Write(")");
        }
    }
}
