// Stand-in for the host UI library's RegisterHostObjectsEventArgs: the objects a page's script
// may reach, by name.
using System;
using System.Collections.Generic;

namespace Autodesk.UI.Windows.WebOnDesktop.Controls
{
    public class RegisterHostObjectsEventArgs : EventArgs
    {
        internal Dictionary<string, object> HostObjects { get; } = new Dictionary<string, object>();

        public void RegisterHostObject(string name, object hostObject) => HostObjects[name] = hostObject;
    }
}
