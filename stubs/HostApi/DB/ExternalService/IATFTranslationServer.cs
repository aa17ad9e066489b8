// Stand-in for the host's IATFTranslationServer: a server of the host's translation service; the
// host hands it a document to translate to a file, or to geometry blobs.
namespace Autodesk.Revit.DB.ExternalService
{
    public interface IATFTranslationServer : IExternalServer
    {
        bool Translate(ATFTranslationServiceData externalData);
        bool Translate(ATFTranslationServiceGeometryData externalData);
    }
}
