/*
 * Holds three IfcPlanarForceMeasure values for a static load and writes them as a four-field Part
 * 21 record: Name, then PlanarForceX, PlanarForceY and PlanarForceZ. Each field is $ when null, *
 * when IsDerived, and otherwise the value's own WriteToP21 output.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcStructuralLoadPlanarForce : IfcStructuralLoadStatic
    {
        [EbInstanceModel.ImmediateAttribute] public IfcPlanarForceMeasure PlanarForceX;
        [EbInstanceModel.ImmediateAttribute] public IfcPlanarForceMeasure PlanarForceY;
        [EbInstanceModel.ImmediateAttribute] public IfcPlanarForceMeasure PlanarForceZ;

        public IfcStructuralLoadPlanarForce() { }


        /// <summary>
        /// Name is written here rather than through the base method, whose closing ')' would end
        /// the record before the forces. Example: Name null and only PlanarForceY set writes
        /// IFCSTRUCTURALLOADPLANARFORCE($,$,y,$), where y is that measure's own output.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
            if (Name == null)
            {
                p21File.Write("$");
            }
            else if (Name.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                Name.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (PlanarForceX == null)
            {
                p21File.Write("$");
            }
            else if (PlanarForceX.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                PlanarForceX.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (PlanarForceY == null)
            {
                p21File.Write("$");
            }
            else if (PlanarForceY.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                PlanarForceY.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (PlanarForceZ == null)
            {
                p21File.Write("$");
            }
            else if (PlanarForceZ.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                PlanarForceZ.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

    }
}
