/*
 * Wraps a list of materials and writes it as a single-attribute Part 21 record, with the whole
 * list inside the type name's parentheses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcMaterialList : EbInstanceModel.P21Instance
    {
        #region Member Fields

        [ImmediateAttribute()]
        public List<IfcMaterial> Materials;
        #endregion
        #region Constructor
        public IfcMaterialList() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The list gets no $ or * check here, unlike the scalar attributes in other records.
            Materials.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion
    }
}
