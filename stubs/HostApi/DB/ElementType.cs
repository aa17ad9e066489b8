// Stand-in for the host's ElementType: a type that instances refer to.
namespace Autodesk.Revit.DB
{
    public class ElementType : Element
    {
        protected ElementType() { }
        public string FamilyName => LookupParameter("Family Name")?.AsString() ?? "";
    }
}
