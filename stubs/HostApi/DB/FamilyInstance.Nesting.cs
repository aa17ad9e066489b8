// Stand-in for the host's FamilyInstance: the instance this one is nested in (the model file's ElementId
// parameter "SuperComponent").
namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance
    {
        public Element SuperComponent => Document?.GetElement(SuperComponentId);
    }
}
