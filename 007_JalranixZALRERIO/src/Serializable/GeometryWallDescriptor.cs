/*
 * Describes a wall Part by an ordered list of length, width, thickness and contour descriptors.
 * Two walls are equal when every entry matches the entry at the same position in the other list.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO.Serializable
{
    /// <summary>
    /// responsible for WallParts
    /// </summary>
    [DataContract]
    class GeometryWallDescriptor : ItBase, DescriptorComparer
    {
        [DataMember]
        List<DescriptorComparer> DescriptorList { get; set; }

        public GeometryWallDescriptor() { }

        public GeometryWallDescriptor(Part part)
        {
            // Equals pairs entries in this list's order, so both sides must come from this
            // constructor.
            DescriptorList = new List<DescriptorComparer> {
                new LengthDescriptor(part),
                new WidthDescriptor(part),
                new ThicknessDescriptor(part),
                new WallContourDescriptor(part)
            };
        }

        public bool Equals(DescriptorComparer other)
        {
            if (other == null)
                return true;

            if (this == other) // they are pointing to same location address
                return true;

            bool res = true;
            GeometryWallDescriptor otherDescriptor = other as GeometryWallDescriptor;
            if (otherDescriptor.isNull())
                return false;

            List<DescriptorComparer> ListEntriesToCompare = otherDescriptor.DescriptorList;
            if (ListEntriesToCompare.isNull())
                return false;

            for (int i = 0; i < DescriptorList.Count; i++)
            {
                // Casting both operands to dynamic binds the call at run time to the concrete
                // descriptor's Equals(DescriptorComparer) instead of object.Equals.
                res = ((dynamic)DescriptorList.ElementAt(i)).Equals((dynamic)ListEntriesToCompare.ElementAt(i));
                if (!res)
                    return false;
            }

            // Reached only when every entry matched; an empty list leaves res at true.
            return res;
        }
    }
}
