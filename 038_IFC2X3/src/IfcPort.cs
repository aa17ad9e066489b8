/*
 * Defines a port as a product that also carries three inverse relationship fields, one for the
 * element containing it and two lists for connections in each direction. Its WriteToP21 writes
 * only the seven inherited product attributes as a STEP Part 21 record. The fields marked
 * InverseAttribute never appear in that output. Null values write $ and derived ones *, and linked
 * instances appear as # plus their EIN.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EbInstanceModel;
using IFC2X3;

namespace IFC2X3
{
    public class IfcPort : IfcProduct
    {
        /// <summary>
        /// Only one containing relationship is held, while both connection links are lists. None of
        /// the three is set or read by the code in this class.
        /// </summary>
        [InverseAttribute]
        public IfcRelConnectsPortToElement ContainedIn;
        [InverseAttribute]
        public List<IfcRelConnectsPorts> ConnectedFrom;
        [InverseAttribute]
        public List<IfcRelConnectsPorts> ConnectedTo;
        public IfcPort() { }
        /// <summary>
        /// IfcDistributionPort replaces this method entirely rather than extending it. For an
        /// instance whose runtime type does not override it, this method still writes that runtime
        /// type's name.
        /// </summary>
        public override void WriteToP21(StreamWriter p21File)
        {
            p21File.Write(GetType().Name.ToUpper());
            p21File.Write("(");
            if (GlobalId == null)
                p21File.Write("$");
            else if (GlobalId.IsDerived)
               p21File.Write("*");
            else
                GlobalId.WriteToP21(p21File);
            p21File.Write(",");
            if (OwnerHistory==null)
                p21File.Write("$");
            else if(OwnerHistory.IsDerived)
               p21File.Write("*");
            else
                p21File.Write("#"+OwnerHistory.EIN);
            p21File.Write(",");
            if (Name == null)
                p21File.Write("$");
            else if (Name.IsDerived)
               p21File.Write("*");
            else
                Name.WriteToP21(p21File);
            p21File.Write(",");
            if (Description == null)
                p21File.Write("$");
            else if (Description.IsDerived)
               p21File.Write("*");
            else
                Description.WriteToP21(p21File);
            p21File.Write(",");
            if (ObjectType == null)
                p21File.Write("$");
            else if (ObjectType.IsDerived)
               p21File.Write("*");
            else
                ObjectType.WriteToP21(p21File);
            p21File.Write(",");
            if (ObjectPlacement==null)
                p21File.Write("$");
            else if(ObjectPlacement.IsDerived)
               p21File.Write("*");
            else
                p21File.Write("#"+ObjectPlacement.EIN);
            p21File.Write(",");
            if (Representation==null)
                p21File.Write("$");
            else if(Representation.IsDerived)
               p21File.Write("*");
            else
                p21File.Write("#"+Representation.EIN);
            // With every attribute null the record is IFCPORT($,$,$,$,$,$,$), with seven slots and
            // no inverse data.
            p21File.Write(")");
        }
    }
}
