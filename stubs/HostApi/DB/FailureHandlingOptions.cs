// Stand-in for the host's FailureHandlingOptions.
namespace Autodesk.Revit.DB
{
    public class FailureHandlingOptions : APIObject
    {
    }
}
