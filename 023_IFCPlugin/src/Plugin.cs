/*
 * Empty extension entry point: loading and unloading do nothing.
 */
using Autodesk.AdvanceSteel.Runtime;
using Autodesk.AdvanceSteel.CADAccess;

namespace IFCPlugin
{
  public sealed class Plugin : IExtensionApplication
  {
    void IExtensionApplication.Initialize()
    {
    }

    void IExtensionApplication.Terminate()
    {
    }
  }
}
