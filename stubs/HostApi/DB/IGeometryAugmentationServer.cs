// Stand-in for the host's IGeometryAugmentationServer.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public interface IGeometryAugmentationServer : ExternalService.IExternalServer
    {
        ExternallyTaggedNonBReps AugmentGeometry(Document document, ElementId viewId, ElementId target);
        IList<ForgeTypeId> GetExtraSpecTypeDependencies(Document document, ElementId target);
        IList<ElementId> GetExtraAppearanceDependencies(Document document, ElementId target);
        bool ValidateElement(Document document, ElementId target);
        IList<ExternalGeometryId> GetAllUsableReferences(Document document, ElementId target);
    }
}
