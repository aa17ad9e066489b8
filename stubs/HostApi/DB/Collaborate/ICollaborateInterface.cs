// Stand-in for the host's ICollaborateInterface.
using System.Threading.Tasks;

namespace Autodesk.Revit.DB.Collaborate
{
    public interface ICollaborateInterface
    {
        Task<bool> HasBIM360AccountsAsync();
    }
}
