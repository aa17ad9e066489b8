using System.Collections.Generic;
using System.IO;
using EbInstanceModel;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.NameResolver;
using EbInstanceModel.SerializerTextP21;
using System;
namespace IFC2X3
{
    /// <remarks>
    /// <strong>IFC Documentation</strong><br/>
    /// Definition from IFC2x3: A composite curve is a bounded curve made up from a continuous series of curves.<br/>
    /// HISTORY: New entity IfcCompositeCurve from IFC Release 2.0.<br/>
    /// <br/>
    /// <strong>Formal Propositions</strong><br/>
    /// <table class="formaldefs">
    ///   <tr>
    ///     <td><strong>Name</strong></td>
    ///     <td><strong>Description</strong></td>
    ///   </tr>
    ///   <tr>
    ///     <td>ContinuousCompositeCurve</td>
    ///     <td>The segments shall follow in the sequence, so that (at least in 2D) the end point of one curve corresponds to the start point of the next one.</td>
    ///   </tr>
    /// </table>
    /// </remarks>
    public class IfcCompositeCurve: IfcBoundedCurve {
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// Segments : List of IfcCompositeCurveSegment; Ordered list of curves forming a continuous composite.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public List<IfcCompositeCurveSegment> Segments; 
        /// <remarks>
        /// <strong>IFC Documentation</strong><br/>
        /// SelfIntersect : IfcLogical; Flag indicating if the composite curve is self-intersecting. The value UNKNOWN indicates, that this information is not available.<br/>
        /// </remarks>
        [ImmediateAttribute]
        public LOGICAL          SelfIntersect; 
        /// <summary>
        /// Parameterless constructor leaves every attribute null, so an instance written before it
        /// is filled produces "$" for each optional slot.
        /// </summary>
        public IfcCompositeCurve() {
    
        }
        /// <summary>
        /// Writes one exchange-file record: the upper-cased class name, then the attributes in
        /// schema order, comma separated, inside parentheses.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            // Segments is written by the list's own writer with no null or derived check, so the
            // list must be assigned before writing.
            Segments.WriteToP21(p21File);
            p21File.Write(",");
            // A null flag is written as "$" (unset), a derived one as "*", otherwise the logical
            // value itself; all three keep the field count at two.
            if(SelfIntersect == null) p21File.Write("$");
            else if(SelfIntersect.IsDerived) p21File.Write("*");
            else SelfIntersect.WriteToP21(p21File);
            // The record closes after exactly two fields, for example
            // "IFCCOMPOSITECURVE((#5,#6),.F.)".
            p21File.Write(")");
        }
    }
} //IFC2X3
