/*
 * Writes only the upper-cased runtime type name and empty parentheses, e.g.
 * IFCTOPOLOGICALREPRESENTATIONITEM(), as this level adds no attributes.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcTopologicalRepresentationItem : IfcRepresentationItem
{


    #region INSTANCE CODE
    public IfcTopologicalRepresentationItem () {}
    #endregion

    #region WRITE METHODS
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            p21File.Write(")");
        }
        #endregion


    }
}
