using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCurveStyleFont : P21Instance
    {
        /// <summary>
            /// Pattern of visible and invisible lengths and curve geometry for presentation.
            /// Pattern of visible and invisible lengths and curve geometry used to present the curve.
        /// </summary>
            /// <remarks>
            /// The pattern is a repeating sequence of visible and invisible lengths used to present the curve geometry.
            /// </remarks>
        /// <summary>
            /// List of step lengths and where a step is to be invisible.
        /// </summary>
            /// <remarks>
            /// The pattern is a repeating sequence of visible and invisible lengths along curve geometry. A pattern instance is visable where the second attribute value is omitted.
        /// </remarks>
        /// <summary>
            /// Name given to curve style font.
        /// </summary>
        [ImmediateAttribute()]
        public IfcLabel Name;
        [ImmediateAttribute()]
        public List<IfcCurveStyleFontPattern> PatternList;



        public IfcCurveStyleFont()
        {

        }
        /// <summary>
        /// Writes Name, then PatternList. PatternList is written by the list's WriteToP21 with no
        /// null or derived check.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            if (Name == null)
                    p21File.Write("$");
                else if (Name.IsDerived) p21File.Write("*");
                else Name.WriteToP21( p21File);
            p21File.Write(",");
            // PatternList is passed straight to the list writer, which writes a null list as "$".
            PatternList.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
