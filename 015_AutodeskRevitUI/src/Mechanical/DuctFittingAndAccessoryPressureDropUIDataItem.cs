/*
 * Wraps one DuctFittingAndAccessoryPressureDropUIDataItemProxy, which it receives through the
 * internal constructor and exposes via getProxy. Dispose() calls Dispose(true), then
 * ReleaseUnmanagedResources(true), which disposes the proxy; with disposing false nothing is
 * released.
 */
using System;
using Autodesk.Revit.Proxy.UI.Mechanical;

namespace Autodesk.Revit.UI.Mechanical
{
	public class DuctFittingAndAccessoryPressureDropUIDataItem : IDisposable
	{
		internal DuctFittingAndAccessoryPressureDropUIDataItemProxy m_proxy;
		public bool IsValidObject => getProxyAsDuctFittingAndAccessoryPressureDropUIDataItemProxy().IsValidObject;
		internal DuctFittingAndAccessoryPressureDropUIDataItem(object proxy)
		{
			// Objects of another type are stored as null; Dispose then does nothing, but reading
			// IsValidObject throws NullReferenceException.
			m_proxy = proxy as DuctFittingAndAccessoryPressureDropUIDataItemProxy;
		}
		internal DuctFittingAndAccessoryPressureDropUIDataItemProxy getProxy()
		{
			return m_proxy;
		}
		internal DuctFittingAndAccessoryPressureDropUIDataItemProxy getProxyAsDuctFittingAndAccessoryPressureDropUIDataItemProxy()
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
			// KeepAlive stops collection of this wrapper before the dispose work above is
			// finished.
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
