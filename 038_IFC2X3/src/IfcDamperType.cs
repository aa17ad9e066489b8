using System;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcDamperType : IfcFlowControllerType
    {
        /// <summary>
            /// Predefined types of damper that can be associated with a damper occurrence within an IfcProject context. Specializes IfcFlowControllerType.PredefinedType
            /// </summary>
            /// <remarks>
            /// This enumeration list includes the following entries for damper: 
            /// BACKDRAFTDAMPER     –   damper that is normally closed, but will open to put air into the HVAC system, and closes when airflow passes in the direction opposite to normal flow. 
            /// BALANCINGDAMPER     –   damper that is to balance or divide airflow as desired. 
            /// BLASTDAMPER         –   damper that closes automatically upon detection of excessive or abnormal air velocity, or as a result of extreme upstream pressure. 
            /// CONTROLDAMPER       -   Damper that is open or closed under instruction of the HVAC controls system 
            /// FIREDAMPER          –   a manually controlled device that normally is not operated in response to changes in air flow; however it does close automatically under controlled, well-defined conditions. 
            /// FIRESMOKEDAMPER     -   Damper which closes in  response to indication of fire or smoke. 
            /// FUMEHOODEXHAUST     -   Special application damper for exhaust fume hoods 
            /// GRAVITYDAMPER       -   flow regulating and seal tight device installed in parallel with fans in a circuit. and usually closed by the resistance of a spring when the fan is stopped and opened when the fan starts. 
            /// GRAVITYRELIEFDAMPER -   a backdraft damper installed in the return or supply air line and closed by its own weight unless opened to relieve excessive static pressure. 
            /// RELIEFDAMPER        –   a damper installed in the return air line and opened to relieve excessive static pressure.  
            /// THERMOSTATICDAMPER -    damper which is controlled by temperature set point, releasing constant air volume. 
            /// SMOKEDAMPER         –   damper that closes when smoke is detected.
            /// USERDEFINED         –   users local definition to be added as description .
            /// NOTDEFINED          –   no further definition for the damper is provided, either through the IfcDamperType or any of the material constituents listed in the description.  
            /// </remarks>
        [ImmediateAttribute()]
        public IfcDamperTypeEnum PredefinedType;



        public IfcDamperType()
        {

        }
        /// <summary>
        /// Writes ten attributes. The first nine are inherited: GlobalId, OwnerHistory, Name,
        /// Description, ApplicableOccurrence, HasPropertySets, RepresentationMaps, Tag and
        /// ElementType. PredefinedType comes last, and the order must follow the inherited layout.
        /// </summary>
        public override void WriteToP21(System.IO.StreamWriter p21File)
        {

            // write name /type portion of this object
            p21File.Write(this.GetType().Name.ToUpper());

            //Write P21 parameter portion of this object

            p21File.Write("(");
            if (GlobalId == null)
                    p21File.Write("$");
                else if (GlobalId.IsDerived) p21File.Write("*");
                else GlobalId.WriteToP21( p21File);
            p21File.Write(",");
            // OwnerHistory is the only inherited attribute here written as a "#" reference. The
            // others write their values inline.
            if (OwnerHistory == null)
                    p21File.Write("$");
                else if (OwnerHistory.IsDerived) p21File.Write("*");
                else p21File.Write("#" + OwnerHistory.EIN);
            p21File.Write(",");
            if (Name == null)
                    p21File.Write("$");
                else if (Name.IsDerived) p21File.Write("*");
                else Name.WriteToP21( p21File);
            p21File.Write(",");
            if (Description == null)
                    p21File.Write("$");
                else if (Description.IsDerived) p21File.Write("*");
                else Description.WriteToP21( p21File);
            p21File.Write(",");
            if (ApplicableOccurrence == null)
                    p21File.Write("$");
                else if (ApplicableOccurrence.IsDerived) p21File.Write("*");
                else ApplicableOccurrence.WriteToP21( p21File);
            p21File.Write(",");
            // The two lists are written directly by the list writer, with no null or derived check.
            HasPropertySets.WriteToP21( p21File);
            p21File.Write(",");
            RepresentationMaps.WriteToP21( p21File);
            p21File.Write(",");
            if (Tag == null)
                    p21File.Write("$");
                else if (Tag.IsDerived) p21File.Write("*");
                else Tag.WriteToP21( p21File);
            p21File.Write(",");
            if (ElementType == null)
                    p21File.Write("$");
                else if (ElementType.IsDerived) p21File.Write("*");
                else ElementType.WriteToP21( p21File);
            p21File.Write(",");
            // The enumeration writes its own value inline. A null becomes "$".
            if (PredefinedType == null)
                    p21File.Write("$");
                else if (PredefinedType.IsDerived) p21File.Write("*");
                else PredefinedType.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
