/*
 * Starts a process that serves a SharpDevelop host factory over .NET remoting and keeps a Windows
 * Forms message loop alive until the factory reports it has closed. Main registers an HTTP channel
 * bound to loopback with binary formatters, publishes SDAHostFactory as a singleton, then runs
 * SDAApplication.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;

namespace SDA
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
            BinaryClientFormatterSinkProvider clientProvider = new BinaryClientFormatterSinkProvider();

            // The Full level lets the server deserialize object references and delegates, which
            // remote event subscriptions need.
            serverProvider.TypeFilterLevel = TypeFilterLevel.Full;

            IDictionary props = new Hashtable();
            props["port"] = 21372;
            // Listens only on the loopback address at this fixed port.
            props["bindTo"] = "127.0.0.1";

            HttpChannel channel = new HttpChannel(props, clientProvider, serverProvider);
            ChannelServices.RegisterChannel(channel, false);
            // A single factory instance serves every client at the URI "SharpDevelop".
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(SDAHostFactory),
                "SharpDevelop", System.Runtime.Remoting.WellKnownObjectMode.Singleton);
            
            SDAApplication sdaApp = new SDAApplication();
            // Blocks until SDAApplication calls ExitThread, and then Main returns.
            Application.Run(sdaApp);
        }
    }

    class SDAApplication : ApplicationContext
    {
        // The factory's closed event comes on a workbench thread; the loop is ended on its own thread.
        readonly System.Threading.SynchronizationContext loop = new WindowsFormsSynchronizationContext();

        public SDAApplication()
        {
            SDAHostFactory.SDAHostFactoryClosed += new SDAHostFactoryClosedEventHandler(SDAHostFactory_Closed);
        }

        void SDAHostFactory_Closed()
        {
            // Post runs ExitThread on the loop's own thread, which ends Application.Run.
            loop.Post(delegate { ExitThread(); }, null);
        }
    }
}
