using System;
using System.Linq;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPresentationStyle : P21Instance
    {
        /// <summary>
            /// presentation style with defined visual properties.
        /// </summary>
            /// <remarks>
            ///Departures from IFC2x Edition2 Addendum 1
            /// 1.	Type level changed from ABSTRACT SUPERTYPE to SUPERTYPE.Render methods for general IfcPresentationStyle can use their identification and name.
            /// </remarks>
        /// <summary>
            /// Name given to style assignment.
        /// </summary>
        [ImmediateAttribute()]
        public IfcLabel Name;



        public IfcPresentationStyle()
        {

        }
        /// <summary>
        /// Writes only Name, so a base style record has exactly one attribute.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            // A null Name is written as "$" and a derived Name as "*"; otherwise the label writes
            // its own value.
            if (Name == null)
                    p21File.Write("$");
                else if (Name.IsDerived) p21File.Write("*");
                else Name.WriteToP21( p21File);
            p21File.Write(")");
        }
    }


}
