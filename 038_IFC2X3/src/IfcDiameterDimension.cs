using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcDiameterDimension : IfcDimensionCurveDirectedCallout
    {



        public IfcDiameterDimension()
        {

        }
        /// <summary>
        /// Writes only the inherited Contents list, with no null check, so the record reads
        /// NAME(list).
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            Contents.WriteToP21( p21File);
            p21File.Write(")");
        }
    }


}
