// Stand-in for the host's RevitAPIPreDocEventArgs: a pre-event about one document.
namespace Autodesk.Revit.DB.Events
{
    public class RevitAPIPreDocEventArgs : RevitAPIPreEventArgs
    {
        internal RevitAPIPreDocEventArgs(object proxy) : base(proxy) { }

        public Document Document => Data.Document;
    }
}
