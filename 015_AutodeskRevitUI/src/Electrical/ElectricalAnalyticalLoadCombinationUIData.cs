/*
 * Internal wrapper around an ElectricalAnalyticalLoadCombinationUIDataProxy, created either from a
 * passed object or, by the parameterless constructor, from Module1.lzf. Disposal forwards
 * Dispose(true) to ReleaseUnmanagedResources, which disposes the proxy only when disposing is
 * true.
 */
using System;
using Autodesk.Revit.Proxy.UI.Electrical;

namespace Autodesk.Revit.UI.Electrical
{
	internal class ElectricalAnalyticalLoadCombinationUIData : IDisposable
	{
		internal ElectricalAnalyticalLoadCombinationUIDataProxy m_proxy;
		public bool IsValidObject => getProxyAsElectricalAnalyticalLoadCombinationUIDataProxy().IsValidObject;
		internal ElectricalAnalyticalLoadCombinationUIData(object proxy)
		{
			// If proxy is not of that type, m_proxy is null; IsValidObject then throws, but
			// Dispose is a no-op.
			m_proxy = proxy as ElectricalAnalyticalLoadCombinationUIDataProxy;
		}
		internal ElectricalAnalyticalLoadCombinationUIData()
		{
			m_proxy = Module1.lzf();
			// KeepAlive keeps the wrapper reachable until the new proxy is stored.
			GC.KeepAlive(this);
		}
		internal ElectricalAnalyticalLoadCombinationUIDataProxy getProxy()
		{
			return m_proxy;
		}
		internal ElectricalAnalyticalLoadCombinationUIDataProxy getProxyAsElectricalAnalyticalLoadCombinationUIDataProxy()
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
