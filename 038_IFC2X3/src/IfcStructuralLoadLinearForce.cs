/*
 * Holds three IfcLinearForceMeasure and three IfcLinearMomentMeasure values for a static load and
 * writes them as a seven-field Part 21 record. The inherited Name comes first, then the three
 * forces, then the three moments, each group in X, Y, Z order. Each field is $ when null, * when
 * IsDerived, and otherwise the value's own WriteToP21 output.
 */
using System;
using System.IO;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcStructuralLoadLinearForce : IfcStructuralLoadStatic
    {
        [EbInstanceModel.ImmediateAttribute] public IfcLinearForceMeasure LinearForceX;
        [EbInstanceModel.ImmediateAttribute] public IfcLinearForceMeasure LinearForceY;
        [EbInstanceModel.ImmediateAttribute] public IfcLinearForceMeasure LinearForceZ;
        [EbInstanceModel.ImmediateAttribute] public IfcLinearMomentMeasure LinearMomentX;
        [EbInstanceModel.ImmediateAttribute] public IfcLinearMomentMeasure LinearMomentY;
        [EbInstanceModel.ImmediateAttribute] public IfcLinearMomentMeasure LinearMomentZ;

        public IfcStructuralLoadLinearForce() { }


        /// <summary>
        /// Does not call the base method, because the IfcStructuralLoadStatic version writes Name
        /// and then closes the record with ')', leaving no room for the six values. Name is
        /// therefore written again here as the first field. Example: LinearForceZ derived and
        /// everything else null gives IFCSTRUCTURALLOADLINEARFORCE($,$,$,*,$,$,$).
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
            // The forces fill positions two to four, as X, Y, Z.
            if (LinearForceX == null)
            {
                p21File.Write("$");
            }
            else if (LinearForceX.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                LinearForceX.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (LinearForceY == null)
            {
                p21File.Write("$");
            }
            else if (LinearForceY.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                LinearForceY.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (LinearForceZ == null)
            {
                p21File.Write("$");
            }
            else if (LinearForceZ.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                LinearForceZ.WriteToP21(p21File);
            }
            p21File.Write(",");
            // The moments fill positions five to seven. Swapping them with the forces would still
            // give a well-formed record, but every value would sit in the wrong slot.
            if (LinearMomentX == null)
            {
                p21File.Write("$");
            }
            else if (LinearMomentX.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                LinearMomentX.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (LinearMomentY == null)
            {
                p21File.Write("$");
            }
            else if (LinearMomentY.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                LinearMomentY.WriteToP21(p21File);
            }
            p21File.Write(",");
            if (LinearMomentZ == null)
            {
                p21File.Write("$");
            }
            else if (LinearMomentZ.IsDerived)
            {
                p21File.Write("*");
            }
            else
            {
                LinearMomentZ.WriteToP21(p21File);
            }
            p21File.Write(")");
        }

    }
}
