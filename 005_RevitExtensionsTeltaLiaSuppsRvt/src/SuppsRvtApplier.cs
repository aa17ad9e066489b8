/*
 * Extension methods that give Parameter and Wall a SuppsRvt() entry point; each call builds a new
 * wrapper, and the Wall overload throws on a null wall or document.
 */
using RevitExtensionsTeltaLia.SuppsRvt.DB;

namespace RevitExtensionsTeltaLia.SuppsRvt
{
    public static class SuppsRvtApplier
    {
        public static ParameterSuppsRvt SuppsRvt(this Autodesk.Revit.DB.Parameter parameter)
        {
            return new ParameterSuppsRvt(parameter);
        }

        public static WallSuppsRvt SuppsRvt(this Autodesk.Revit.DB.Wall wall, Autodesk.Revit.DB.Document document)
        {
            return new WallSuppsRvt(wall, document);
        }
    }
}
