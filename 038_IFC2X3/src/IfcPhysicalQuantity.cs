/*
 * Base quantity with a name and a description. Its WriteToP21 emits a two-value record, and each
 * subclass replaces it with a full record of its own rather than extending it.
 */
using System;
using System.Collections.Generic;
using EbInstanceModel;

namespace IFC2X3
{
    public class IfcPhysicalQuantity : P21Instance
    {
        [ImmediateAttribute]
        public IfcLabel Name;

        [ImmediateAttribute]
        public IfcText Description;

        /// <summary>
        /// This is an inverse attribute, so WriteToP21 leaves it out and it never appears in the
        /// written record.
        /// </summary>
        [InverseAttribute]
        public List<IfcPhysicalComplexQuantity> PartOfComplex;

        public IfcPhysicalQuantity() { }

        public override void WriteToP21(System.IO.StreamWriter p21File)
        {
            // A plain instance of this class is written as IFCPHYSICALQUANTITY(name,description).
            p21File.Write(this.GetType().Name.ToUpper());
            p21File.Write("(");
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

            p21File.Write(")");
        }
    }
}
