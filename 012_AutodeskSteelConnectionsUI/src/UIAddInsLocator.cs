using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Autodesk.SteelConnectionsUI
{
    /// <summary>
    /// The fixed Guid gives this COM-visible class a stable identity, so it must not change.
    /// </summary>
    [ComVisible(true), Guid("9DE962FD-B3DA-41CC-BE22-574349BC261B")]
    public class UIAddInsLocator : IAddInsLocator
    {
        public UIAddInsLocator()
        {
        }

        /// <summary>
        /// Each call adds another AssemblyResolve handler, so calling this twice registers the
        /// handler twice.
        /// </summary>
        public void InstallLocator(string path)
        {
            // The folder where our AddIns are
            _path = path + @"\AddIns\SteelConnections";
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolve);
        }

        private Assembly AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Get the assembly name
            int firstComma = args.Name.IndexOf(",");
            if(firstComma == -1)
            {
                // If assembly doesn't have a full name mathch but has the extension a dll
                firstComma = args.Name.IndexOf(".dll");
            }

            if (firstComma > -1)
            {
                string assemblyName = args.Name.Substring(0, firstComma);
                // Build the full path where to search for it
                string assemblyFileName = Path.Combine(_path, assemblyName + ".dll");
                // use this assemblies only if they exist in the add ins folder
                if (File.Exists(assemblyFileName))
                {
                    // Needs to be loaded from file as dynamic assemblies don't play well together later on
                    return System.Reflection.Assembly.LoadFrom(assemblyFileName);
                }
            }

            // Null leaves the request to other handlers or to the normal load failure.
            return null;
        }

        private string _path;
    }
}
