using Autodesk.ExtractorUtility;

namespace RevitExtractor.Data
{
    public enum GeometryNodeMessageType
    {
        Info,
        Warning,
        Error,
    }

    /// <summary>
    /// A note about one element of the geometry export, such as an element left out after an error.
    /// </summary>
    public class GeometryNodeMessage
    {
        public GeometryNodeMessage(GeometryNodeMessageType type, ErrorCodes code, string elementId, string message)
        {
            Type = type;
            Code = code;
            ElementId = elementId;
            Message = message;
        }

        public GeometryNodeMessageType Type { get; }
        public ErrorCodes Code { get; }
        public string ElementId { get; }
        public string Message { get; }
    }
}
