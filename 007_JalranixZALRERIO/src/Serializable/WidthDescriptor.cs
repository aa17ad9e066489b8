/*
 * Records a Part's width at construction and compares it with another WidthDescriptor's width
 * through the Eq extension, with no explicit tolerance.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Serializable
{
    /// <summary>
    /// part descriptor responsible for width
    /// </summary>
    [DataContract]
    class WidthDescriptor : ItBase, DescriptorComparer
    {
        [DataMember]
        double Width { get; set; }

        /// <summary>
        /// Leaves Width at 0; only the Part constructor measures it.
        /// </summary>
        public WidthDescriptor() { }

        public WidthDescriptor(RevitElement<Part> part)
        {
            Width = part.PartWidth();
        }

        public bool Equals(DescriptorComparer other)
        {
            if (other == null)
                return true;

            if (this == other) // they are pointing to same location address
                return true;


            bool res = true;
            WidthDescriptor e1 = other as WidthDescriptor;
            // Widths that Eq accepts as equal make the descriptors equal; GeometryWallDescriptor
            // relies on this as the second entry of its list.
            if (e1 != null)
                res = Width.Eq(e1.Width);
            return res;
        }
    }
}
