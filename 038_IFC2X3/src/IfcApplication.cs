using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  Defines the information collected about an application, the values that it uses and its identification with an organization that develops the application.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   Provides the information for an application used to create an instance of an entity and the application's developer.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcApplication – valuable information about the software present.
    /// </HeaderLine>
    /// <IFCSpecification>
    /// file://localhost/C:/IFC2X3/RC1/HTML/ifckernel/lexical/ifcapplication.htm
    /// </IFCSpecification>
    public class IfcApplication : P21Instance
    {
        /// <summary>
        /// Attribute ApplicationDeveloper: The organization who developed the application.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcOrganization ApplicationDeveloper;
        /// <summary>
        /// Attribute Version: The version number of the application.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel Version;
        /// <summary>
        /// Attribute ApplicationFullName: The full name of the application.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel ApplicationFullName;
        /// <summary>
        /// Attribute ApplicationIdentifier: An identifier used for the application.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcIdentifier ApplicationIdentifier;
        public IfcApplication() : base() { }
        /// <summary>
        /// Writes
        /// IFCAPPLICATION(ApplicationDeveloper,Version,ApplicationFullName,ApplicationIdentifier)
        /// in this fixed order.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // The developer organization is a separate record, so it is referenced by "#" and its
            // instance number.
            if (this.ApplicationDeveloper == null) p21File.Write("$");
            else if (this.ApplicationDeveloper.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.ApplicationDeveloper.EIN); }
            p21File.Write(",");
            // Version, the full name and the identifier are simple values. Each writes its own
            // text inline, and when unset writes "$" so the positions stay aligned.
            if (this.Version == null) p21File.Write("$");
            else if (this.Version.IsDerived) p21File.Write("*");
            else this.Version.WriteToP21( p21File);
            p21File.Write(",");
            if (this.ApplicationFullName == null) p21File.Write("$");
            else if (this.ApplicationFullName.IsDerived) p21File.Write("*");
            else this.ApplicationFullName.WriteToP21( p21File);
            p21File.Write(",");
            if (this.ApplicationIdentifier == null) p21File.Write("$");
            else if (this.ApplicationIdentifier.IsDerived) p21File.Write("*");
            else this.ApplicationIdentifier.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
