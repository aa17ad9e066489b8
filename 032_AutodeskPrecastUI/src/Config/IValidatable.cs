/*
 * Lets an object report whether it is invalid and expose a validation event.
 */
using System;

namespace Autodesk.Precast.UI.Config
{
    public interface IValidatable
    {
        event System.EventHandler ValidatedEventHandler;

        bool IsInvalid { get; }
    }
}
