using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

// Mono 6.8 can crash loading classes on several threads at once (seen here at the start of a parallel
// run), so the tests of this assembly run one after another.
[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

namespace AutodeskRevitExtractor.Tests
{
	/// <summary>
	/// One HTTP server on 127.0.0.1 for the test run; each test answers the paths it sets.
	/// The extractor's settings (written beside it before first use) point its services here.
	/// </summary>
	public static class LocalServer
	{
		private static readonly object Gate = new object();
		private static HttpListener s_listener;
		private static readonly Dictionary<string, Func<HttpListenerRequest, Tuple<int, string>>> Routes = new Dictionary<string, Func<HttpListenerRequest, Tuple<int, string>>>();

		public static string BaseUrl { get; private set; }

		public static void Answer( string path, Func<HttpListenerRequest, Tuple<int, string>> answer )
		{
			Start();
			lock ( Routes )
				Routes[path] = answer;
		}

		public static void Start()
		{
			lock ( Gate )
			{
				if ( s_listener != null )
					return;
				var probe = new TcpListener( IPAddress.Loopback, 0 );
				probe.Start();
				int port = ( (IPEndPoint)probe.LocalEndpoint ).Port;
				probe.Stop();
				BaseUrl = $"http://127.0.0.1:{port}";
				s_listener = new HttpListener();
				s_listener.Prefixes.Add( BaseUrl + "/" );
				s_listener.Start();
				new Thread( Serve ) { IsBackground = true }.Start();
				AppDomain.CurrentDomain.ProcessExit += ( sender, e ) => s_listener.Close();
				WriteExtractorSettings();
			}
		}

		private static void Serve()
		{
			while ( s_listener.IsListening )
			{
				HttpListenerContext context;
				try
				{
					context = s_listener.GetContext();
				}
				catch ( HttpListenerException )
				{
					return;
				}
				catch ( ObjectDisposedException )
				{
					return;
				}
				Func<HttpListenerRequest, Tuple<int, string>> answer;
				lock ( Routes )
					Routes.TryGetValue( context.Request.Url.AbsolutePath, out answer );
				var reply = answer == null ? Tuple.Create( 404, "" ) : answer( context.Request );
				var bytes = Encoding.UTF8.GetBytes( reply.Item2 );
				context.Response.StatusCode = reply.Item1;
				context.Response.OutputStream.Write( bytes, 0, bytes.Length );
				context.Response.Close();
			}
		}

		/// <summary>
		/// The extractor reads its settings from the .config beside its assembly, once.
		/// </summary>
		private static void WriteExtractorSettings()
		{
			var exe = typeof( Autodesk.RevitExtractor.Program ).Assembly.Location;
			Autodesk.ExtractorUtility.Config.ExecutorAssembly = typeof( Autodesk.RevitExtractor.Program ).Assembly;
			var path = exe + ".config";
			var config = File.Exists( path ) ? XDocument.Load( path ) : new XDocument( new XElement( "configuration" ) );
			config.Root.Element( "appSettings" )?.Remove();
			config.Root.AddFirst( new XElement( "appSettings",
				Setting( "ForgeOAuthBaseUrl.jalranix.wipqa", BaseUrl + "/oauth/" ),
				Setting( "FdxExchangeBaseUrl.jalranix.wipqa", BaseUrl + "/fdx" ),
				Setting( "CredentialUrl.jalranix.wipqa", BaseUrl + "/credential" ) ) );
			config.Save( path );
		}

		private static XElement Setting( string key, string value ) =>
			new XElement( "add", new XAttribute( "key", key ), new XAttribute( "value", value ) );
	}
}
