using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    /// <summary>
    /// Defined type IfcCompoundPlaneAngleMeasure = LIST [3:4] OF INTEGER (degrees, minutes, seconds
    /// and millionths of a second), written as (d,m,s,ms).
    /// </summary>
    public class IfcCompoundPlaneAngleMeasure : P21Base
    {
        public List<int> Value;
        public IfcCompoundPlaneAngleMeasure() { }
        public IfcCompoundPlaneAngleMeasure(List<int> value) { Value = value; }

        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write("(" + string.Join(",", Value ?? new List<int>()) + ")");
        }
    }
}
