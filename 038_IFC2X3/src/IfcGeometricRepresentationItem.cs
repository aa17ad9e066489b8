using EbInstanceModel;
using System;
using System.IO;

namespace IFC2X3
{
    /// <summary>
    ///  Representation items that define 3D and 2D geometry.<remarks> 
    ///  Semantic definition:    From IFC2X3<br>
    ///   Representation items that define 3D and 2D geometry.<br>
    ///   HISTORY New entity in IFC Release 1.5<br>
    ///  </remarks><br>
    ///  <br>
    /// </summary>
    /// <HeaderLine>
    ///  IfcGeometricRepresentationItem represent WHAT, how does it look like.
    /// </HeaderLine>
    public class IfcGeometricRepresentationItem : IfcRepresentationItem
    {
        public IfcGeometricRepresentationItem() : base() { }
        /// <summary>
        /// This type has no attributes of its own, so its record is just the keyword with empty
        /// parentheses, e.g. IFCGEOMETRICREPRESENTATIONITEM().
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            p21File.Write(")");
        }
    }
}
