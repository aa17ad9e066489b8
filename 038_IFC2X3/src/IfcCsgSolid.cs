/*
 * Writes a CSG solid as one P21 entity: the upper-cased runtime class name and its single
 * attribute in parentheses.
 */
using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcCsgSolid : IfcSolidModel
    {
        [ImmediateAttribute()]
        public IfcCsgSelect TreeRootExpression;



        public IfcCsgSolid()
        {

        }
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");

            // The null and derived checks test the select's wrapped Value, not the select itself;
            // an empty select yields IFCCSGSOLID($).
            if (TreeRootExpression.Value == null)
                    p21File.Write("$");
                else if (TreeRootExpression.Value.IsDerived) p21File.Write("*");
                else TreeRootExpression.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
