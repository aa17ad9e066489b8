/*
 * Base wrapper for file dialogs holding a FileDialogProxy. Subclasses such as AddLinkDialog pass
 * their proxy through the object constructor, where it is cast again to FileDialogProxy, so a
 * proxy not of that type is stored as null. Dispose(true) disposes the proxy; the disposing-false
 * path leaves it untouched.
 */
using System;
using Autodesk.Revit.Proxy.UI;

namespace Autodesk.Revit.UI
{
	public partial class FileDialog : IDisposable
	{
		internal FileDialogProxy m_proxy;
		public bool IsValidObject => getProxyAsFileDialogProxy().IsValidObject;
		internal FileDialog(object proxy)
		{
			m_proxy = proxy as FileDialogProxy;
		}
		internal FileDialogProxy getProxy()
		{
			return m_proxy;
		}
		internal FileDialogProxy getProxyAsFileDialogProxy()
		{
			return getProxy();
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseUnmanagedResources(disposing: true);
				return;
			}
			ReleaseUnmanagedResources(disposing: false);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		protected virtual void ReleaseUnmanagedResources(bool disposing)
		{
			if (disposing)
			{
				m_proxy?.Dispose();
			}
			GC.KeepAlive(this);
		}
	}
}
