/*
 * Records a Part's volume at construction and compares it with another VolumeDescriptor's value.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Serializable
{
    /// <summary>
    /// part descriptor responsible for volume
    /// </summary>
    [DataContract]
    class VolumeDescriptor : ItBase, DescriptorComparer
    {
        [DataMember]
        double Volume { get; set; }

        /// <summary>
        /// Leaves Volume at 0 until a Part is measured.
        /// </summary>
        public VolumeDescriptor() { }

        public VolumeDescriptor(RevitElement<Part> part)
        {
            Volume = part.volume();
        }

        public bool Equals(DescriptorComparer other)
        {
            if (other == null)
                return true;

            if (this == other) // they are pointing to same location address
                return true;
            bool res = true;
            VolumeDescriptor e1 = other as VolumeDescriptor;
            if (e1 != null)
                res = Volume.Eq(e1.Volume, 0.0001);
            return res;
        }
    }
}
