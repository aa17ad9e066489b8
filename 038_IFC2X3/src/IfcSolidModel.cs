using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcSolidModel : IfcGeometricRepresentationItem
    {



        public IfcSolidModel()
        {

        }
        /// <summary>
        /// Writes the class name followed by an empty list "()", because no attributes are written
        /// here.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            p21File.Write(")");
        }
    }


}
