// Stand-in for the cloud configuration library's endpoint: scheme, host and path of a service address.
using System;

namespace Autodesk.Bcg.Configuration
{
    public class EndpointElement
    {
        public string Scheme { get; set; }
        public string Host { get; set; }
        public string Path { get; set; }

        public static EndpointElement FromUri(Uri uri) =>
            new EndpointElement { Scheme = uri.Scheme, Host = uri.IsDefaultPort ? uri.Host : uri.Host + ":" + uri.Port, Path = uri.AbsolutePath.Trim('/') };
    }
}
