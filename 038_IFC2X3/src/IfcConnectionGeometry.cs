/*
 * Writes the bare upper-cased runtime type name with empty parentheses, e.g.
 * IFCCONNECTIONGEOMETRY(), since this level declares no attributes.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConnectionGeometry : P21Instance
{


    #region INSTANCE CODE
    public IfcConnectionGeometry () {}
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
