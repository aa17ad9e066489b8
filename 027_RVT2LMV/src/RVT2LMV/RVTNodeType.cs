/*
 * Four node kinds, numbered from View = 0 up to Link = 3.
 */
using Autodesk.RevitExtractor;
using Autodesk.RevitExtractor.Data;

using Autodesk.Revit.DB;

namespace RVT2LMV
{
    public enum RVTNodeType
    {
        View = 0,
        Element,
        Instance,
        Link,
    }
}
