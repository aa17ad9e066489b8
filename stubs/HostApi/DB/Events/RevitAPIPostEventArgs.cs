// Stand-in for the host's RevitAPIPostEventArgs: arguments of an event after an action, with its outcome.
namespace Autodesk.Revit.DB.Events
{
    public class RevitAPIPostEventArgs : RevitAPIEventArgs
    {
        internal RevitAPIPostEventArgs(object proxy) : base(proxy) { }

        public RevitAPIEventStatus Status => Data.Status;
    }
}
