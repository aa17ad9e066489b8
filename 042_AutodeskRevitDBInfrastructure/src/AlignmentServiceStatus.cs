/*
 * AlignmentServer's answer: success, station out of range, or failure.
 */
namespace Autodesk.Revit.DB.Infrastructure
{
    internal enum AlignmentServiceStatus
    {
        Succeeded,
        OutOfRange,
        Failed
    }
}
