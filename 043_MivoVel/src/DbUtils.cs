/*
 * Extension helpers that find the element a Revit assembly or part is built around.
 * GetMainMemberId scans an assembly's members for the first part, floor, wall or structural
 * element. GetMainElement follows a part's first source link upward through nested parts.
 * GetOriginalElements gathers every non-part source reached through all links, recursively, with
 * duplicates removed and ordered by element id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using static Jalranix.ZALRERIO.ItComparerFactory;

namespace MivoVel
{
    public static class DbUtils
    {
        /// <summary>
        /// Returns the UniqueId of the first member, in GetMemberIds order, that is a Part, Floor
        /// or Wall or is in the structural column, framing or foundation category. It throws on a
        /// null assembly and returns null when no member matches. Example: with members [door,
        /// wall], the door's id is set and then reset, and the wall's id is kept by the break.
        /// </summary>
        public static string GetMainMemberId(this AssemblyInstance assembly)
        {
            Func<Category, BuiltInCategory, bool> isCategory = (category, builtInCategory) =>
            {
                return category.BuiltInCategory == builtInCategory;
            };
            if (assembly == null)
            {
                throw new ArgumentNullException(paramName: "assembly", message: "Assembly may not be null");
            }
            var doc = assembly.Document;
            var membersId = assembly.GetMemberIds();
            string mainMemberId = null;
            foreach (ElementId memberId in membersId)
            {
                var member = doc.GetElement(memberId);
                mainMemberId = member.UniqueId;
                if (member is Autodesk.Revit.DB.Part)
                {
                    break;
                }
                if (member is Autodesk.Revit.DB.Floor)
                {
                    break;
                }
                if (member is Autodesk.Revit.DB.Wall)
                {
                    break;
                }
                if (isCategory(member.Category, BuiltInCategory.OST_StructuralColumns))
                {
                    break;
                }
                if (isCategory(member.Category, BuiltInCategory.OST_StructuralFraming))
                {
                    break;
                }
                if (isCategory(member.Category, BuiltInCategory.OST_StructuralFoundation))
                {
                    break;
                }
                // Reset so that a non-matching last member does not leave its id as the result.
                mainMemberId = null;
            }
            return mainMemberId;
        }

        /// <summary>
        /// Follows only the first source id and recurses while the host is itself a Part. It
        /// returns null for a null part or one without source ids.
        /// </summary>
        public static Element GetMainElement(this Part part)
        {
            if (part == null)
            {
                return null;
            }
            var elementIds = part.GetSourceElementIds();

            if (elementIds.Count > 0)
            {
                var linkElementId = elementIds.ElementAt(0);
                var parentElement = part.Document.GetElement(linkElementId.HostElementId);

                var parentPart = parentElement as Part;
                if (parentPart == null)
                {
                    return parentElement;
                }
                else
                {
                    return GetMainElement(parentPart);
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike GetMainElement, this follows every source id and has no null check on the part.
        /// </summary>
        public static List<Element> GetOriginalElements(this Part part)
        {
            var document = part.Document;
            var ids = part.GetSourceElementIds();
            // The id comparer makes the set drop an element reached through several source paths
            // and return the results in ascending id order.
            ISet<Element> sortedElements =
                new SortedSet<Element>(getComparer<Element>((elem1, elem2) => { return elem1.Id.Compare(elem2.Id); }));

            foreach (var linkElementId in ids)
            {
                var parentElement = document.GetElement(linkElementId.HostElementId);

                var parentPart = parentElement as Part;
                if (parentPart == null)
                {
                    sortedElements.Add(parentElement);
                }
                else
                {
                    // The recursion flattens nested parts, so only non-part elements reach the
                    // result.
                    sortedElements.UnionWith(GetOriginalElements(parentPart));
                }
            }
            return sortedElements.ToList();
        }
    }
}
