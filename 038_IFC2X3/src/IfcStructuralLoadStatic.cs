/*
 * Adds no attributes to IfcStructuralLoad and writes the same one-field record under its own
 * runtime name, for example IFCSTRUCTURALLOADSTATIC($) when Name is null. Each static-load
 * subclass shown overrides this method in full rather than extending it.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcStructuralLoadStatic : IfcStructuralLoad
    {

        public IfcStructuralLoadStatic() { }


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
