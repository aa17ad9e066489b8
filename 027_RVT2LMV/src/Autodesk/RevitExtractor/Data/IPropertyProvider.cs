/*
 * Declares how to get the property list of a Revit element for chosen parameter ids.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.RevitExtractor.Data
{
    public interface IPropertyProvider
    {
        List<PropertyBase> GetProperties(Element element, IEnumerable<ElementId> paramIds);
    }
}
