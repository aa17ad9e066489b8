/*
 * Public wrapper around a DuctFittingAndAccessoryPressureDropUIDataProxy, built only through the
 * internal object constructor; IsValidObject reads the proxy's own flag. Dispose() goes through
 * Dispose(bool) to ReleaseUnmanagedResources, which disposes the proxy when disposing is true.
 */
using System;
using Autodesk.Revit.Proxy.UI.Mechanical;

namespace Autodesk.Revit.UI.Mechanical
{
	public class DuctFittingAndAccessoryPressureDropUIData : IDisposable
	{
		internal DuctFittingAndAccessoryPressureDropUIDataProxy m_proxy;
		public bool IsValidObject => getProxyAsDuctFittingAndAccessoryPressureDropUIDataProxy().IsValidObject;
		internal DuctFittingAndAccessoryPressureDropUIData(object proxy)
		{
			// A wrong-typed argument yields a null proxy; Dispose tolerates it through the
			// null-conditional call, IsValidObject does not.
			m_proxy = proxy as DuctFittingAndAccessoryPressureDropUIDataProxy;
		}
		internal DuctFittingAndAccessoryPressureDropUIDataProxy getProxy()
		{
			return m_proxy;
		}
		internal DuctFittingAndAccessoryPressureDropUIDataProxy getProxyAsDuctFittingAndAccessoryPressureDropUIDataProxy()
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
