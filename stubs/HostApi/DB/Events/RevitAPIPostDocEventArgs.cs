// Stand-in for the host's RevitAPIPostDocEventArgs: a post-event about one document.
namespace Autodesk.Revit.DB.Events
{
    public class RevitAPIPostDocEventArgs : RevitAPIPostEventArgs
    {
        internal RevitAPIPostDocEventArgs(object proxy) : base(proxy) { }

        public Document Document => Data.Document;
    }
}
