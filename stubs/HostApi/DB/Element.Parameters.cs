// Stand-in for the host's Element: parameters by their type id, and the format of a parameter's values.

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public Parameter GetParameter(ForgeTypeId parameterTypeId) => LookupParameter(parameterTypeId.TypeId);

        public FormatOptions GetParameterFormatOptions(ElementId parameterId) =>
            Document?.GetElement(parameterId) is ParameterElement p ? Document.GetUnits().GetFormatOptions(p.GetDefinition().GetDataType()) : null;
    }
}
