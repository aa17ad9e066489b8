/*
 * A FileDialog subclass whose proxy comes either from a passed object cast to AddLinkDialogProxy
 * or from Module1.lxu(filter, initialFolder).
 */
using Autodesk.Revit.Proxy.UI;

namespace Autodesk.Revit.UI
{
	internal class AddLinkDialog : FileDialog
	{
		internal AddLinkDialog(object proxy)
			: base(proxy as AddLinkDialogProxy)
		{
		}
		internal AddLinkDialog(string filter, string initialFolder)
			: base(Module1.lxu(filter, initialFolder))
		{
		}
		internal AddLinkDialogProxy getProxyAsAddLinkDialogProxy()
		{
			return getProxy() as AddLinkDialogProxy;
		}
	}
}
