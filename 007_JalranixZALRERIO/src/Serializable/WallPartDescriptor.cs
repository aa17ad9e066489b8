/*
 * Snapshots a wall Part as a geometry descriptor plus the ids of its openings. Equals delegates to
 * the geometry descriptor, which compares length, width, thickness and contour in turn. Openings
 * are checked only through HasAtLeastOneDeletedOpening.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Serializable
{
    /// <summary>
    /// part descriptor for WallParts
    /// </summary>
    [DataContract]
    public class WallPartDescriptor : ItBase, DescriptorComparer
    {
        [DataMember]
        GeometryWallDescriptor GeomDescriptor { get; set; }

        [DataMember]
        OpeningDescriptor OpeningDescriptor { get; set; }

        public WallPartDescriptor() { }

        public WallPartDescriptor(Part part)
        {
            // Both descriptors measure the same Part, so geometry and openings describe one state
            // of it.
            GeomDescriptor = new GeometryWallDescriptor(part);
            OpeningDescriptor = new OpeningDescriptor(part);
        }

        public bool Equals(DescriptorComparer other)
        {
            if (other == null)
                return true;

            if (this == other) // they are pointing to same location address
                return true;


            WallPartDescriptor e1 = other as WallPartDescriptor;
            // An argument of another descriptor type, or one without geometry, is unequal.
            if (e1.isNull())
                return false;

            GeometryWallDescriptor gd1 = e1.GeomDescriptor;
            if (gd1.isNull())
                return false;

            return GeomDescriptor.Equals(gd1);
        }

        public bool HasAtLeastOneDeletedOpening(ISet<long> idsOfComparing)
        {
            return OpeningDescriptor.HasAtLeastOneDeletedOpening(idsOfComparing);
        }

        /// <summary>
        /// Fixed id for this descriptor type; as a static field it is not part of any instance's
        /// serialized data.
        /// </summary>
        [IgnoreDataMember]
        public static readonly Guid guid = new Guid("6DF788B1-26E7-43B8-A02B-1409C75F28E2");
    }
}
