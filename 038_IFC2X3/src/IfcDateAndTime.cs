using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcDateAndTime : P21Instance
    {
        /// <summary>
            /// date and time, composed of a date and a time component.
        /// </summary>
            /// <remarks>
            /// The date of the date and time is required, its time is optional.
            /// </remarks>
        [ImmediateAttribute()]
        public IfcCalendarDate DateComponent;
        [ImmediateAttribute()]
        public IfcLocalTime TimeComponent;



        public IfcDateAndTime()
        {

        }
        /// <summary>
        /// Writes DateComponent and then TimeComponent, both as "#" references. A null becomes "$".
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            if (DateComponent == null)
                    p21File.Write("$");
                else if (DateComponent.IsDerived) p21File.Write("*");
                else p21File.Write("#" + DateComponent.EIN);
            p21File.Write(",");
            if (TimeComponent == null)
                    p21File.Write("$");
                else if (TimeComponent.IsDerived) p21File.Write("*");
                else p21File.Write("#" + TimeComponent.EIN);
            p21File.Write(")");
        }
    }
}
