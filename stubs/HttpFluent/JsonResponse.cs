// Stand-in for the fluent HTTP client library's JSON response type, as the parameters-service
// client contract (024) names it. Nothing calls that contract, so the type carries no members.
namespace Autodesk.Http.Fluent
{
    /// <summary>An HTTP response whose body is read as JSON into <typeparamref name="T"/>.</summary>
    public class JsonResponse<T>
    {
    }
}
