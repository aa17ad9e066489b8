/*
 * Snapshots a floor Part as volume, contour and opening descriptors so that a later snapshot can
 * be compared with it. Equals checks volume first and contour second, and stops at the first
 * difference. Openings take no part in that comparison and are queried separately through
 * HasAtLeastOneDeletedOpening.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Serializable
{
    /// <summary>
    /// part descriptor responsible for FloorParts
    /// </summary>
    [DataContract]
    public class FloorPartDescriptor : ItBase, DescriptorComparer
    {
        [DataMember]
        VolumeDescriptor VolDescriptor { get; set; }

        [DataMember]
        FloorContourDescriptor ContourDescriptor { get; set; }

        [DataMember]
        OpeningDescriptor OpeningDescriptor { get; set; }



        /// <summary>
        /// Leaves every descriptor null; only the Part constructor fills them.
        /// </summary>
        public FloorPartDescriptor() { }

        public FloorPartDescriptor(Part part)
        {
            VolDescriptor = new VolumeDescriptor(part);
            ContourDescriptor = new FloorContourDescriptor(part);
            OpeningDescriptor = new OpeningDescriptor(part);
        }

        public bool Equals(DescriptorComparer other)
        {
            if (other == null)
                return true;

            if (this == other) // they are pointing to same location address
                return true;

            FloorPartDescriptor e1 = other as FloorPartDescriptor;
            // A non-null argument of another descriptor type ends here as unequal.
            if (e1.isNull())
                return false;

            VolumeDescriptor vd1 = e1.VolDescriptor;
            if (vd1.isNull())
                return false;

            // Volume is checked before contour, so a volume mismatch skips the contour comparison.
            bool res = this.VolDescriptor.Equals(vd1);
            if (!res)
                return res;

            FloorContourDescriptor cd1 = e1.ContourDescriptor;
            if (cd1.isNull())
                return false;

            return ContourDescriptor.Equals(cd1);
        }

        public bool HasAtLeastOneDeletedOpening(ISet<long> idsOfComparing)
        {
            // Delegates to the opening ids that were recorded when this descriptor was built from
            // its Part.
            return OpeningDescriptor.HasAtLeastOneDeletedOpening(idsOfComparing);
        }
        [IgnoreDataMember]
        public static readonly Guid guid = new Guid("A257262E-641F-4F49-9BC3-260C5412A69B");


    }
}
