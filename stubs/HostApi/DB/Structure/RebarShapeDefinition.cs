// Stand-in for the host's RebarShapeDefinition: the base of the segment and arc definitions; its
// parameters are the document's shape parameters, made on first use.
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public abstract class RebarShapeDefinition
    {
        protected RebarShapeDefinition(Document doc) { Document = doc; }
        internal Document Document { get; }

        /// <summary>The id of the document's shape parameter of this name.</summary>
        internal ElementId ShapeParameter(string name, ForgeTypeId spec)
        {
            ParameterElement p = new FilteredElementCollector(Document).OfClass(typeof(ParameterElement)).Cast<ParameterElement>().FirstOrDefault(e => e.Name == name);
            return (p ?? ParameterElement.Create(Document, name, spec)).Id;
        }
    }
}
