// Stand-in for the host's RevitAPIPreEventArgs: arguments of an event before an action, which a handler may cancel.
namespace Autodesk.Revit.DB.Events
{
    public class RevitAPIPreEventArgs : RevitAPIEventArgs
    {
        internal RevitAPIPreEventArgs(object proxy) : base(proxy) { }

        public void Cancel()
        {
            if (!Cancellable)
                throw new Exceptions.InvalidOperationException("This event cannot be cancelled.");
            Data.Cancelled = true;
        }
    }
}
