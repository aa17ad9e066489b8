/*
 * Stores the ids of openings found on a Part's planar faces, and answers whether any id from a
 * given set is among them.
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
    /// part descriptor responsible for openings
    /// </summary>
    [DataContract]
    class OpeningDescriptor : ItBase
    {
        [DataMember]
        List<long> IdsOfOpenings { get; set; }

        public OpeningDescriptor() { }

        public OpeningDescriptor(Part part)
        {
            fillOpeningIds(part);
        }


        private void fillOpeningIds(RevitElement<Part> part)
        {
            List<Face> faces;
            // The faces returned alongside the ids are discarded; only the ids are kept, copied
            // into a list.
            IdsOfOpenings = part.GetWallOpeningFromPlanarFaces(out faces).ToList();
        }



        public bool HasAtLeastOneDeletedOpening(ISet<long> idsOfComparing)
        {
            // Returns on the first id found; an empty set gives false.
            foreach (long id in idsOfComparing)
            {
                if (IdsOfOpenings.Contains(id))
                    return true;
            }

            return false;
        }
    }
}
