using EbInstanceModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  Additional styles and name for adding to instances of representation items.<remarks> 
    ///  Semantic definition:    From  IFC2X3<br>
    ///   Additional styles and name for adding to instances of representation items.<br>
    ///   HISTORY New entity in IFC Release 1.0<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcStyledItem associate an IfcStyleAssignment to represenation item. <br>
    /// This is an additional entity to be associated with a representation item. There may be multiple additional styles defined.
    /// This additional entity also allows to assign a name to each representation item.
    ///  <br>
    /// This is an additional entity to be associated with a representation item. There may be multiple additional styles defined.
    /// This additional entity also allows to assign a name to each representation item.
    /// </HeaderLine>
    public class IfcStyledItem : IfcRepresentationItem
    {
        /// <summary>
        /// Attribute Item: An optional representation item which the styles are assigned to. If <br>
        ///  omitted, the styled item is instantiated, but without any particular specific item <br>
        ///  (e.g. used to express default styles).<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcRepresentationItem Item;
        /// <summary>
        /// Attribute Styles: The set of styles, each of which can be either a curve style, a surface <br>
        ///  style or a text style.<br>
        /// </summary>
        [ImmediateAttribute]
        public List<IfcPresentationStyleAssignment> Styles;
        /// <summary>
        /// Attribute Name: A name assigned to the styled item.<br>
        /// </summary>
        [ImmediateAttribute]
        public IfcLabel Name;
        public IfcStyledItem() : base() { }
        /// <summary>
        /// This is the base layout TYPENAME(Item,Styles,Name) that every annotation occurrence
        /// subclass repeats in its own override. A change of order here has to be copied into each
        /// of them.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Item may be left unset. That writes "$", so the record is still valid without a
            // specific representation item.
            if (this.Item == null) p21File.Write("$");
            else if (this.Item.IsDerived) p21File.Write("*");
            else { p21File.Write("#"); p21File.Write(this.Item.EIN); }
            p21File.Write(",");
            // Styles is an aggregate and always goes through the shared list writer, never through
            // the "$"/"*" checks used for single values.
            ListExtensions.WriteToP21<IfcPresentationStyleAssignment>(this.Styles, p21File);
            p21File.Write(",");
            // Name is a label written inline. Null gives "$" and derived gives "*".
            if (this.Name == null) p21File.Write("$");
            else if (this.Name.IsDerived) p21File.Write("*");
            else this.Name.WriteToP21( p21File);
            p21File.Write(")");
        }
    }
}
