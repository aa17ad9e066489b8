/*
 * Base item type that declares only inverse lists, so its own record has no attributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public partial class IfcRepresentationItem : P21Instance
    {
        [Inverse]public List<IfcPresentationLayerAssignment> LayerAssignments;
 // INV 
        [Inverse]public List<IfcStyledItem> StyledByItem;
 // INV 

        public IfcRepresentationItem () {}

        /// <summary>
        /// Writes only the upper-cased type name and empty parentheses, for example
        /// IFCREPRESENTATIONITEM().
        /// </summary>
        public override void WriteToP21 (StreamWriter p21File)
        {
            p21File.Write (this.GetType().Name.ToUpper());
            p21File.Write ("(");
            p21File.Write (")");
        }

    } // end IfcRepresentationItem



} // end namespace IFC2X3
