using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  The occurrence of an annotation fill area within a product definition model. It assigns presentation information like line styles, colours and text styles to an annotation fill area.<remarks> 
    ///  Semantic definition:    From IFC2X3 RC1<br>
    ///   Defines the occurrence of an annotation fill area. It is applied using the IfcStyledItem.<br>
    ///   NOTE: The IfcAnnotationFillAreaOccurrence is only used within the external supporting structure models. It will become obsolete in a future release of the IFC-building models.<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcAnnotationFillAreaOccurrence is a subtype of IfcAnnotationOccurrence, which is still a subtype of IfcStyled Item; assignment of presentation style.
    /// </HeaderLine>
    /// <IFCSpecification>
    /// file://localhost/C:/IFC2X3/RC1/HTML/ifcgeometricmodelresource/lexical/ifcfillareastylehatching.htm
    /// </IFCSpecification>
    public class IfcAnnotationFillAreaOccurrence : IfcAnnotationOccurrence
    {
        /// <summary>
        /// Attribute FillStyleTarget: The point at which the fill area is used as a standard fill area <br>
        ///  style.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcPoint FillStyleTarget;
        /// <summary>
        /// Attribute GlobalOrLocal: The expected use of the fill area style. If set to local, the scaling<br>
        ///  and orientation can be locally changed.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcGlobalOrLocalEnum GlobalOrLocal;
        public IfcAnnotationFillAreaOccurrence() : base() { }
        /// <summary>
        /// Writes the three IfcStyledItem attributes first, then FillStyleTarget and GlobalOrLocal,
        /// giving five comma-separated positions in total.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (this.Item == null) p21File.Write("$");
            else if (this.Item.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.Item.EIN); }
            p21File.Write(",");
            ListExtensions.WriteToP21<IfcPresentationStyleAssignment>(this.Styles, p21File);
            p21File.Write(",");
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21( p21File);
            // The comma comes before each added attribute, so the inherited Name stays at the
            // third position.
            p21File.Write(",");
            // FillStyleTarget refers to a point record by "#" and its instance number. Unset gives
            // "$" and derived gives "*".
            if (this.FillStyleTarget == null) p21File.Write("$");
            else if (this.FillStyleTarget.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.FillStyleTarget.EIN); }
            p21File.Write(",");
            // GlobalOrLocal is an enumeration value. It writes itself inline, in the file's
            // enumeration form, rather than as a reference.
            if (this.GlobalOrLocal == null) p21File.Write("$");
            else if (this.GlobalOrLocal.IsDerived) p21File.Write("*");
            else this.GlobalOrLocal.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
