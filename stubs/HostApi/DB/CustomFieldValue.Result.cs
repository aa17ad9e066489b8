// Stand-in for the host's CustomFieldValue: the text shown and how its computation ended.

namespace Autodesk.Revit.DB
{
    public partial class CustomFieldValue
    {
        public string StringFieldValue { get => StringValue; set => StringValue = value; }
        public CustomFieldValueComputaionResult ValueComputationResult { get; set; }
    }
}
