/*
 * Groups material layers under an optional name and writes them as a two-attribute Part 21 record:
 * the ordered layer list, then the label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcMaterialLayerSet : EbInstanceModel.P21Instance
    {
        #region Member Fields

        [ImmediateAttribute()]
        public List<IfcMaterialLayer> MaterialLayers;
        [ImmediateAttribute()]
        public IfcLabel LayerSetName;
        #endregion
        #region Constructor
        public IfcMaterialLayerSet() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The layer list is handed straight to its writer with no null or derived test, so it
            // never gets the $ or * marker from this method, unlike the label after it.
            MaterialLayers.WriteToP21(p21File);
            p21File.Write(",");
            if (this.LayerSetName == null) p21File.Write("$");
            else if (this.LayerSetName.IsDerived) p21File.Write("*");
            else this.LayerSetName.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion
    }
}
