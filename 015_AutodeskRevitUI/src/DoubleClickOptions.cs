/*
 * Wraps a DoubleClickOptionsProxy: GetDoubleClickOptions builds a fresh proxy and wraps it, and
 * GetRenameOnSlowDoubleClickInProjectBrowser reads its flag. Disposal runs Dispose(true) into
 * ReleaseUnmanagedResources, which disposes the proxy only on the disposing path.
 */
using System;
using Autodesk.Revit.Proxy.UI;

namespace Autodesk.Revit.UI
{
	public class DoubleClickOptions : IDisposable
	{
		internal DoubleClickOptionsProxy m_proxy;
		public bool IsValidObject => getProxyAsDoubleClickOptionsProxy().IsValidObject;
		internal DoubleClickOptions(object proxy)
		{
			// A non-matching object yields a null proxy, after which IsValidObject and the getter
			// throw NullReferenceException while Dispose does nothing.
			m_proxy = proxy as DoubleClickOptionsProxy;
		}
		internal DoubleClickOptionsProxy getProxy()
		{
			return m_proxy;
		}
		internal DoubleClickOptionsProxy getProxyAsDoubleClickOptionsProxy()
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
				// With disposing false the proxy is not touched; only the KeepAlive runs.
				m_proxy?.Dispose();
			}
			GC.KeepAlive(this);
		}
		/// <summary>
		/// The double-click options of the current user.
		/// </summary>
		public static DoubleClickOptions GetDoubleClickOptions()
		{
			return new DoubleClickOptions(new DoubleClickOptionsProxy());
		}
		/// <summary>
		/// Whether a slow double click on a project browser item renames it.
		/// </summary>
		public bool GetRenameOnSlowDoubleClickInProjectBrowser()
		{
			return getProxyAsDoubleClickOptionsProxy().RenameOnSlowDoubleClickInProjectBrowser;
		}
	}
}
