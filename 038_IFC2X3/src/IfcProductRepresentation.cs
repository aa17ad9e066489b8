/*
 * Carries an optional name and description and a list of representations, and writes them as a
 * three-attribute Part 21 record. The material definition subclass writes these same three first
 * and then adds its material, so the order here must match there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcProductRepresentation : EbInstanceModel.P21Instance
    {
        #region Member Fields

        [ImmediateAttribute()]
        public IfcLabel Name;
        [ImmediateAttribute()]
        public IfcText Description;
        [ImmediateAttribute()]
        public List<IfcRepresentation> Representations;
        #endregion
        #region Constructor
        public IfcProductRepresentation() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21(p21File);
            p21File.Write(",");
            if (this.Description == null) p21File.Write("$");
            else if (this.Description.IsDerived) p21File.Write("*");
            else this.Description.WriteToP21(p21File);
            p21File.Write(",");
            // The list is handed to its own writer without the $ or * handling the name and
            // description get.
            Representations.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion
    }
}
