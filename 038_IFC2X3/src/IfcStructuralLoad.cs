/*
 * Defines the root structural load, whose only attribute is Name, and writes it as a one-field
 * Part 21 record. A null Name gives IFCSTRUCTURALLOAD($), and a derived one gives
 * IFCSTRUCTURALLOAD(*).
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcStructuralLoad : P21Instance
    {
        [EbInstanceModel.ImmediateAttribute] public IfcLabel Name;

        public IfcStructuralLoad() { }


        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null)
            {
                p21File.Write("$");
            }
            else if (Name.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                Name.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

    }
}
