// Stand-in for the host's option of opening a model with links: which linked (foreign) models stay open.
namespace Autodesk.Revit.DB
{
    public enum OpenForeignOption { Default, CloseAllExceptOwnedSupports }

    public partial class OpenOptions
    {
        public OpenForeignOption OpenForeignOption { get; set; }
    }
}
