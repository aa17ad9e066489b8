// Stand-in for the host's Element: the format of a parameter's values.

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public FormatOptions GetParameterFormatOptions(ElementId parameterId) =>
            Document?.GetElement(parameterId) is ParameterElement p ? Document.GetUnits().GetFormatOptions(p.GetDefinition().GetDataType()) : null;
    }
}
