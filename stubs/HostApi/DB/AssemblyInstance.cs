// Stand-in for the host's AssemblyInstance.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class AssemblyInstance : Element
    {
        internal readonly List<ElementId> m_members = new List<ElementId>();

        internal AssemblyInstance() { }

        public string AssemblyTypeName { get => Name; set => Name = value; }
        public ICollection<ElementId> GetMemberIds() => m_members.ToList();

        /// <summary>
        /// Any member ids are accepted, even none; the host API rejects an empty set.
        /// </summary>
        public static AssemblyInstance Create(Document document, ICollection<ElementId> assemblyMemberIds, ElementId namingCategoryId)
        {
            var assembly = new AssemblyInstance { Category = Category.GetCategory(document, namingCategoryId) };
            assembly.m_members.AddRange(assemblyMemberIds);
            return document.AddElement(assembly);
        }
    }
}
