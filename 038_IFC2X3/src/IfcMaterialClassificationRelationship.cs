/*
 * Holds a material-classification link, a list of classification notations plus one material, and
 * writes it as a positional STEP Part 21 entity record with the list first and the material
 * second.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcMaterialClassificationRelationship : EbInstanceModel.P21Instance
    {
        #region Member Fields

        [ImmediateAttribute()]
        public List<IfcClassificationNotationSelect> MaterialClassifications;
        [ImmediateAttribute()]
        public IfcMaterial ClassifiedMaterial;
        #endregion
        #region Constructor
        public IfcMaterialClassificationRelationship() { }
        #endregion
        #region Write to P21
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            MaterialClassifications.WriteToP21(p21File);
            p21File.Write(",");
            // A null material writes the unset marker $, a derived one writes *, and otherwise the
            // material is written as an instance reference, so EIN 7 becomes #7.
            if (this.ClassifiedMaterial == null) p21File.Write("$");
            else if (this.ClassifiedMaterial.IsDerived) p21File.Write("*");
            else p21File.Write("#" + this.ClassifiedMaterial.EIN);
            p21File.Write(")");
        }
        #endregion
    }
}
