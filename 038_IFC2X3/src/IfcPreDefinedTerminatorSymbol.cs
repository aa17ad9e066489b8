/*
 * A predefined terminator symbol carrying only the inherited Name, written as
 * IFCPREDEFINEDTERMINATORSYMBOL with one slot: $ for null, * for derived, otherwise the name.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPreDefinedTerminatorSymbol : IfcPreDefinedSymbol
    {
        public IfcPreDefinedTerminatorSymbol() { }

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
