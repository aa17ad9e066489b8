/*
 * Wraps a ColorSelectionDialogProxy and releases it through the dispose pattern: Dispose() calls
 * Dispose(true), which reaches ReleaseUnmanagedResources, and that disposes the proxy only when
 * disposing is true.
 */
using System;
using Autodesk.Revit.Proxy.UI;

namespace Autodesk.Revit.UI
{
	public class ColorSelectionDialog : IDisposable
	{
		internal ColorSelectionDialogProxy m_proxy;
		public bool IsValidObject => getProxyAsColorSelectionDialogProxy().IsValidObject;
		internal ColorSelectionDialog(object proxy)
		{
			// The as cast leaves m_proxy null for any other type; IsValidObject then throws
			// NullReferenceException, while Dispose skips the null.
			m_proxy = proxy as ColorSelectionDialogProxy;
		}
		public ColorSelectionDialog()
		{
			m_proxy = Module1.lya();
			GC.KeepAlive(this);
		}
		internal ColorSelectionDialogProxy getProxy()
		{
			return m_proxy;
		}
		internal ColorSelectionDialogProxy getProxyAsColorSelectionDialogProxy()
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
			// Finalization is suppressed because the proxy has already been released by the call
			// above.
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
