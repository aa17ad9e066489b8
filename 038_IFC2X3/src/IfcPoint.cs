/*
 * Writes a point as a Part 21 record with no attributes, giving IFCPOINT().
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPoint : IfcGeometricRepresentationItem
    {
        public IfcPoint() { }



        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            p21File.Write(")");

        }

    }
}
