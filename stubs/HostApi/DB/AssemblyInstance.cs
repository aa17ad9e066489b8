// Stand-in for the host's AssemblyInstance: a group of member elements; its coordinate system
// sits at the lowest corner of its members' boxes with the world's axes.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class AssemblyInstance : Element
    {
        private List<ElementId> m_members = new List<ElementId>();

        protected AssemblyInstance() { Category = Category.For(BuiltInCategory.OST_Assemblies); }

        public static AssemblyInstance Create(Document document, ICollection<ElementId> assemblyMemberIds, ElementId namingCategoryId)
        {
            if (assemblyMemberIds == null || assemblyMemberIds.Count == 0)
                throw new Exceptions.ArgumentException("An assembly needs members.", "assemblyMemberIds");
            var assembly = document.AddElement(new AssemblyInstance());
            assembly.m_members = assemblyMemberIds.ToList();
            foreach (ElementId id in assemblyMemberIds)
                document.GetElement(id).AssemblyInstanceId = assembly.Id;
            return assembly;
        }

        public ICollection<ElementId> GetMemberIds() => m_members.Where(id => Document.GetElement(id) != null).ToList();

        public Transform GetTransform()
        {
            var boxes = GetMemberIds().Select(id => Document.GetElement(id).get_BoundingBox(null)).Where(b => b != null).ToList();
            XYZ origin = boxes.Count == 0 ? XYZ.Zero : new XYZ(boxes.Min(b => b.Min.X), boxes.Min(b => b.Min.Y), boxes.Min(b => b.Min.Z));
            return Transform.CreateTranslation(origin);
        }
    }
}
