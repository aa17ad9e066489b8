// Stand-in for the host's RevitAPISingleEventArgs: arguments of an event that has no pre/post pair.
namespace Autodesk.Revit.DB.Events
{
    public class RevitAPISingleEventArgs : RevitAPIEventArgs
    {
        internal RevitAPISingleEventArgs(object proxy) : base(proxy) { }
    }
}
