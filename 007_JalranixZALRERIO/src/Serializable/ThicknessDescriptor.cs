/*
 * Records a Part's thickness at construction and compares it with another ThicknessDescriptor's
 * value through the Eq extension, with no explicit tolerance.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Serializable
{
    /// <summary>
    /// part descriptor responsible for thickness
    /// </summary>
    [DataContract]
    class ThicknessDescriptor : ItBase, DescriptorComparer
    {
        [DataMember]
        double Thickness { get; set; }

        /// <summary>
        /// Leaves Thickness at 0; only the Part constructor measures it.
        /// </summary>
        public ThicknessDescriptor() { }

        public ThicknessDescriptor(RevitElement<Part> part)
        {
            Thickness = part.thickness();
        }

        public bool Equals(DescriptorComparer other)
        {
            if (other == null)
                return true;

            if (this == other) // they are pointing to same location address
                return true;
            bool res = true;
            ThicknessDescriptor e1 = other as ThicknessDescriptor;
            if (e1 != null)
                res = Thickness.Eq(e1.Thickness);

            return res;
        }
    }
}
