// Stand-in for the host's JournalingAttribute.

namespace Autodesk.Revit.Attributes
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class JournalingAttribute : System.Attribute
    {
        public JournalingAttribute(JournalingMode mode) { Mode = mode; }
        public JournalingMode Mode { get; }
    }
}
