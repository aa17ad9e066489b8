using System.Collections.Generic;
using System.IO;
using System;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcRepresentationMap : P21Instance
    {
        /// <summary>
        /// Attribute 
        /// The origin of the object, relative to which, the mapped representation was defined. 
        /// </summary>
        [ImmediateAttribute]
        public IfcAxis2Placement MappingOrigin;
        /// <summary>
        /// Attribute 
        /// The representation whose items shall be mapped into this location through the mapping shape representation. 
        /// </summary>
        [ImmediateAttribute]
        public IfcRepresentation MappedRepresentation;
        /// <summary>
        /// Inverse Attribute 
        /// List of all IfcMappedItems that use this representation map.
        ///
        ///NOTE: The representation map (and its mapping shape representation) may be defined independently. It is mapped into the Cartesian space as many times as there exist shape representations that refer to it through mapped items.
        /// </summary>
        [InverseAttribute]
        public List<IfcMappedItem> MapUsage;
        
        public IfcRepresentationMap()
        {
            
        }    
        /// <summary>
        /// MappingOrigin is checked through its Value rather than the field itself. A null
        /// MappingOrigin throws here instead of writing "$".
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (MappingOrigin.Value == null)
                p21File.Write("$");
            else if (MappingOrigin.Value.IsDerived) p21File.Write("*");
            else MappingOrigin.WriteToP21(p21File);
            p21File.Write(",");
            if (MappedRepresentation == null)
                p21File.Write("$");
            else if (MappedRepresentation.IsDerived) p21File.Write("*");
            else p21File.Write("#" + MappedRepresentation.EIN);
            // MapUsage is an inverse attribute and is not written.
            p21File.Write(")");
        }
    }
}
