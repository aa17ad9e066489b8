/*
 * Base placement type with only inverse lists, so its record has no attributes and prints as
 * "IFCOBJECTPLACEMENT()". IfcGridPlacement overrides WriteToP21 completely.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EbInstanceModel;


namespace IFC2X3
{
    public class IfcObjectPlacement : EbInstanceModel.P21Instance {
        [InverseAttribute] 
        public List<IFC2X3.IfcProduct> PlacesObject;
        [InverseAttribute] 
        public List<IFC2X3.IfcLocalPlacement> ReferencedByPlacements;

        public IfcObjectPlacement() : base() { }

        public override void WriteToP21(StreamWriter p21File)
        {
			p21File.Write(GetType().Name.ToUpper());
			p21File.Write("(");
			p21File.Write(")");
        }
    }
}
