using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.NameResolver;
using EbInstanceModel.SerializerTextP21;
using System;
namespace IFC2X3
{
    /// <summary>
    /// Abstract supertype of all 'controlling' objects, e.g. cost items, or work schedules.
    /// </summary>
    /// <remarks>
    /// <strong>IFC Documentation</strong><br/>
    /// An IfcControl is an object that sets the 'rules' for e.g. quantities, dimensions, materials etc.<br/>
    /// <br/>
    /// Users may define new control objects as the need arises. Definition is done by specifying a subtype of IfcControl.<br/>
    /// <br/>
    /// NOTE: The subtypes include<br/>
    /// <ul>
    /// <li>IfcCostSchedule</li>
    /// <li>IfcPerformanceHistory</li>
    /// <li>IfcProjectOrder</li>
    /// <li>IfcScheduleTimeControl</li>
    /// </ul>
    /// HISTORY: New entity in IFC Release 2.0<br/>
    /// </remarks>
    public class IfcControl: IfcObject {
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// Controls : SET [0:?] OF IfcRelAssignsToControl FOR RelatingControl;<br/>
        /// </remarks>
        [InverseAttribute]
        public List<IfcRelAssignsToControl> Controls;
        /// <summary>
        /// Controls is an inverse attribute and is never written; it only holds relationships that
        /// point back at this control.
        /// </summary>
        public IfcControl() {
    
        }
        /// <summary>
        /// Writes only the five attributes inherited from IfcObject; the inverse Controls list is
        /// left out of the record.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            // Null becomes "$", derived becomes "*", and any other value writes itself, so every
            // field always yields exactly one token.
            if(GlobalId == null) p21File.Write("$");
            else if(GlobalId.IsDerived) p21File.Write("*");
            else GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            // OwnerHistory is emitted as a reference ("#" plus its instance number), so the
            // referenced record must also be written to the same file.
            if(OwnerHistory == null) p21File.Write("$");
            else if(OwnerHistory.IsDerived) p21File.Write("*");
            else p21File.Write("#"+OwnerHistory.EIN);
            p21File.Write(",");
            if(Name == null) p21File.Write("$");
            else if(Name.IsDerived) p21File.Write("*");
            else Name.WriteToP21(p21File);
            p21File.Write(",");
            if(Description == null) p21File.Write("$");
            else if(Description.IsDerived) p21File.Write("*");
            else Description.WriteToP21(p21File);
            p21File.Write(",");
            if(ObjectType == null) p21File.Write("$");
            else if(ObjectType.IsDerived) p21File.Write("*");
            else ObjectType.WriteToP21(p21File);
            // For example "IFCCONTROL('0abc',#2,$,$,$)": five fields with four commas.
            p21File.Write(")");
        }
    }
} //IFC2X3
