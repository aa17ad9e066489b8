/*
 * Writes a regular time series as a Part 21 record: the upper-cased runtime type name and ten
 * attributes in parentheses, separated by nine commas. The eight inherited attributes come first,
 * then TimeStep and the Values list. Each single attribute is $ when absent, * when derived, or
 * its own text. The list is handed to the list writer.
 */
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3 {
    public class IfcRegularTimeSeries : IfcTimeSeries {
        [EbInstanceModel.ImmediateAttribute] public IfcTimeMeasure TimeStep;
        [EbInstanceModel.ImmediateAttribute] public List<IfcTimeSeriesValue> Values;

        public IfcRegularTimeSeries() { }

        public override void WriteToP21(System.IO.StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived)
                p21File.Write("*");
            else
                Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else if (Description.IsDerived)
                p21File.Write("*");
            else
                Description.WriteToP21(p21File);
            p21File.Write(",");
            // StartTime and EndTime are wrappers, so the $ and * test reads their wrapped Value.
            if (StartTime.Value == null)
                p21File.Write("$");
            else if (StartTime.Value.IsDerived)
                p21File.Write("*");
            else
                StartTime.WriteToP21(p21File);
            p21File.Write(",");
            if (EndTime.Value == null)
                p21File.Write("$");
            else if (EndTime.Value.IsDerived)
                p21File.Write("*");
            else
                EndTime.WriteToP21(p21File);
            p21File.Write(",");
            if (TimeSeriesDataType == null)
                p21File.Write("$");
            else if (TimeSeriesDataType.IsDerived)
                p21File.Write("*");
            else
                TimeSeriesDataType.WriteToP21(p21File);
            p21File.Write(",");
            if (DataOrigin == null)
                p21File.Write("$");
            else if (DataOrigin.IsDerived)
                p21File.Write("*");
            else
                DataOrigin.WriteToP21(p21File);
            p21File.Write(",");
            if (UserDefinedDataOrigin == null)
                p21File.Write("$");
            else if (UserDefinedDataOrigin.IsDerived)
                p21File.Write("*");
            else
                UserDefinedDataOrigin.WriteToP21(p21File);
            p21File.Write(",");
            // Unit is also tested through its Value. An empty wrapper writes $ instead of calling
            // the wrapper's own writer.
            if (Unit.Value == null)
                p21File.Write("$");
            else if (Unit.Value.IsDerived)
                p21File.Write("*");
            else
                Unit.WriteToP21(p21File);
            p21File.Write(",");
            // TimeStep is this class's first own attribute and must sit ninth, right after Unit.
            if (TimeStep == null)
                p21File.Write("$");
            else if (TimeStep.IsDerived)
                p21File.Write("*");
            else
                TimeStep.WriteToP21(p21File);
            p21File.Write(",");
            // Values is written last and without any test, so the record ends with the list
            // writer's output followed by ).
            Values.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
