/*
 * Records a Part's length at construction and compares it with another LengthDescriptor's length
 * through the Eq extension, with no explicit tolerance.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Serializable
{
    /// <summary>
    /// part descriptor responsible for length
    /// </summary>
    [DataContract]
    class LengthDescriptor : ItBase, DescriptorComparer
    {
        [DataMember]
        double Length { get; set; }

        public LengthDescriptor() { }

        public LengthDescriptor(RevitElement<Part> part)
        {
            // The length is stored as a plain double, so it does not follow later changes to the
            // Part.
            Length = part.PartLength();
        }

        public bool Equals(DescriptorComparer other)
        {
            if (other == null)
                return true;

            if (this == other) // they are pointing to same location address
                return true;


            bool res = true;
            LengthDescriptor e1 = other as LengthDescriptor;
            if (e1 != null)
                res = Length.Eq(e1.Length);
            return res;
        }
    }
}
