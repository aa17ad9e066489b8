using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using EbInstanceModel;


namespace IFC2X3
{
    /// <summary>
    /// Concrete Entity
    /// </summary>
    public class IfcSectionReinforcementProperties : P21Instance
    {
        /// <summary>
        /// Attribute 
        /// Longitudinal start position of the reinforcing bars in the section. It is given as a non-negative number measured from the origin 
        /// of the section coordinate system.
        /// </summary>
        [ImmediateAttribute]
        public IfcLengthMeasure LongitudinalStartPosition;
        /// <summary>
        /// Attribute 
        /// Longitudinal end position of the reinforcing bars in the section. It is given as a non-negative number measured from the origin 
        /// of the section coordinate system.
        /// </summary>
        [ImmediateAttribute]
        public IfcLengthMeasure LongitudinalEndPosition;
        /// <summary>
        /// Attribute 
        /// Transverse position of the reinforcing bars within the profile. This position is given as +x or -x values coming from 
        /// the origin of the section coordinate system towards the attachment point.
        /// It is measured at the start of the longitudinal position of the reinforcement.
        /// </summary>
        [ImmediateAttribute]
        public IfcLengthMeasure TransversePosition;
        /// <summary>
        /// Attribute 
        /// Role of the reinforcement.
        /// </summary>
        [ImmediateAttribute]
        public IfcReinforcingBarRoleEnum ReinforcementRole;
        /// <summary>
        /// Attribute 
        /// A reference to the section profile to which the reinforcement refers. 
        /// </summary>
        [ImmediateAttribute]
        public IfcSectionProperties SectionDefinition;
        /// <summary>
        /// Attribute 
        /// One or several definitions of the reinforcing bars within this section.
        /// </summary>
        [ImmediateAttribute]
        public List<IfcReinforcementBarProperties> CrossSectionReinforcementDefinitions;
        
        public IfcSectionReinforcementProperties()
        {
            
        }    
        /// <summary>
        /// The record has six values in schema order: three lengths, the role, the section
        /// reference, and the list.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            // The length positions are written as they stand. A non-negative start or end position
            // is not enforced here.
            if (LongitudinalStartPosition == null)
                p21File.Write("$");
            else if (LongitudinalStartPosition.IsDerived) p21File.Write("*");
            else LongitudinalStartPosition.WriteToP21(p21File);
            p21File.Write(",");
            if (LongitudinalEndPosition == null)
                p21File.Write("$");
            else if (LongitudinalEndPosition.IsDerived) p21File.Write("*");
            else LongitudinalEndPosition.WriteToP21(p21File);
            p21File.Write(",");
            if (TransversePosition == null)
                p21File.Write("$");
            else if (TransversePosition.IsDerived) p21File.Write("*");
            else TransversePosition.WriteToP21(p21File);
            p21File.Write(",");
            if (ReinforcementRole == null)
                p21File.Write("$");
            else if (ReinforcementRole.IsDerived) p21File.Write("*");
            else ReinforcementRole.WriteToP21(p21File);
            p21File.Write(",");
            // SectionDefinition is written as a "#" reference, so the referenced section needs its
            // own record.
            if (SectionDefinition == null)
                p21File.Write("$");
            else if (SectionDefinition.IsDerived) p21File.Write("*");
            else p21File.Write("#" + SectionDefinition.EIN);
            p21File.Write(",");
            // CrossSectionReinforcementDefinitions must be assigned before writing, because the
            // list writer has no null branch.
            CrossSectionReinforcementDefinitions.WriteToP21(p21File);
            p21File.Write(")");
        }
    }
}
