using System.IO;
using EbInstanceModel;
using EbInstanceModel.InstanceModel;
using EbInstanceModel.NameResolver;
using EbInstanceModel.SerializerTextP21;
using System;
namespace IFC2X3
{
    /// <remarks>
    /// <strong>Formal Propositions</strong><br/>
    /// <table class="formaldefs">
    ///   <tr>
    ///     <td><strong>Name</strong></td>
    ///     <td><strong>Description</strong></td>
    ///   </tr>
    ///   <tr>
    ///     <td>Ivalide2DCurve</td>
    ///     <td>A 2D curve uses only the 2D coordinates.</td>
    ///   </tr>
    ///   <tr>
    ///     <td>Consistent</td>
    ///     <td>The Z value of the Placement of the bounded curve's coordinate system shall be 0.</td>
    ///   </tr>
    /// </table>
    /// </remarks>
    public class Ifc2DCompositeCurve: IfcCompositeCurve {
        /// <summary>
        /// No attributes of its own; everything comes from the composite curve it extends.
        /// </summary>
        public Ifc2DCompositeCurve() {
    
        }
        /// <summary>
        /// Same two fields as the base curve; only the record name changes, because the name is
        /// taken from the runtime type.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File) {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
                
            // The segment list is written without a null check, so it must be set before writing.
            Segments.WriteToP21(p21File);
            p21File.Write(",");
            if(SelfIntersect == null) p21File.Write("$");
            else if(SelfIntersect.IsDerived) p21File.Write("*");
            else SelfIntersect.WriteToP21(p21File);
            // For example "IFC2DCOMPOSITECURVE((#5),.U.)"; a reader tells this record apart from
            // the base curve by its name alone.
            p21File.Write(")");
        }
    }
} //IFC2X3
