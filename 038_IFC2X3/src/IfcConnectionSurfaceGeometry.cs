/*
 * Writes a surface-based connection geometry as a two-attribute Part 21 entity, with the surface
 * on the relating element before the surface on the related element.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
public class IfcConnectionSurfaceGeometry : IfcConnectionGeometry
{

            [ImmediateAttribute]
        public IfcSurfaceOrFaceSurface  SurfaceOnRelatingElement; // is Immediate

            [ImmediateAttribute]
        public IfcSurfaceOrFaceSurface  SurfaceOnRelatedElement; // is Immediate


    #region INSTANCE CODE
    public IfcConnectionSurfaceGeometry () {}
    #endregion

    #region WRITE METHODS
    public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            // Each surface is a select wrapper, so the $ and * tests read its Value. When the
            // Value is set and not derived, the wrapper writes its own chosen value; for example,
            // only the first set gives IFCCONNECTIONSURFACEGEOMETRY(<relating>,$).
            if (this.SurfaceOnRelatingElement.Value is null)
                p21File.Write("$");
            else if (this.SurfaceOnRelatingElement.Value.IsDerived)
                p21File.Write("*");
            else
            this.SurfaceOnRelatingElement.WriteToP21(p21File);
            p21File.Write(",");
            if (this.SurfaceOnRelatedElement.Value is null)
                p21File.Write("$");
            else if (this.SurfaceOnRelatedElement.Value.IsDerived)
                p21File.Write("*");
            else
            this.SurfaceOnRelatedElement.WriteToP21(p21File);
            p21File.Write(")");
        }
        #endregion


    }
}
