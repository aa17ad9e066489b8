/*
 * Writes an open shell as a one-attribute Part 21 entity. Its only slot is the inherited CfsFaces
 * list, emitted by the list writer with no $ or * test.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcOpenShell : IfcConnectedFaceSet
{


    #region INSTANCE CODE
    public IfcOpenShell () {}
    #endregion

    #region WRITE METHODS
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            this.CfsFaces.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
