// Stand-in for the host's CustomFieldValue.

namespace Autodesk.Revit.DB
{
    public class CustomFieldValue : APIObject
    {
        public double Value { get; set; }
        public string StringValue { get; set; }
        public bool Varies { get; set; }
        public string StringFieldValue { get => StringValue; set => StringValue = value; }
        public CustomFieldValueComputaionResult ValueComputationResult { get; set; }
    }
}
