/*
 * Creates and runs SDAHost instances, counting live ones in a static field shared by every
 * factory; when the last host closes, the static SDAHostFactoryClosed callback fires.
 */
using System;

namespace SDA
{
	public class SDAHostFactory : MarshalByRefObject, SDACommon.ISharpDeveopIDEFactory
	{
		static int hostNumber = 0;
		
		public static SDAHostFactoryClosedEventHandler SDAHostFactoryClosed;
		
		public override object InitializeLifetimeService()
		{
            return null;
        }
		
		public SDACommon.ISharpDeveopIDE GetSDAHost()
		{
			SDAHost host =  new SDAHost();
			host.Run();
			hostNumber++;
			host.SDAHostClosed += new SDACommon.IDEClosedEventHandler(host_SDAHostClosed);
			return host;
		}

		void host_SDAHostClosed()
		{
			// With two open hosts, the first close leaves 1, and the second reaches 0 and
			// notifies.
			hostNumber--;
			if (hostNumber == 0) {
				if (SDAHostFactoryClosed != null)
					SDAHostFactoryClosed();
			}
		}
	}
	public delegate void SDAHostFactoryClosedEventHandler();
}
