/*
 * Root of the predefined item types: it holds just a Name and writes a one-value Part 21 record,
 * the same shape each predefined symbol subclass reproduces in its own override.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPreDefinedItem : P21Instance
    {
        [ImmediateAttribute]
        public IfcLabel Name;

        public IfcPreDefinedItem() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived)
                p21File.Write("*");
            else
                Name.WriteToP21(p21File);

            p21File.Write(")");
        }
    }
}
