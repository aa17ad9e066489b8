/*
 * Intermediate predefined symbol type that adds no attributes; its record is IFCPREDEFINEDSYMBOL
 * holding only the inherited Name, or $ or * in its place.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPreDefinedSymbol : IfcPreDefinedItem
    {
        public IfcPreDefinedSymbol() { }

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
