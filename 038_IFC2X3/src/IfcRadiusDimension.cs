using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcRadiusDimension : IfcDimensionCurveDirectedCallout
    {



        public IfcRadiusDimension()
        {

        }
        /// <summary>
        /// Writes only the inherited Contents list. The list writer is called directly, with no
        /// null check.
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
