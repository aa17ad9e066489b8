/*
 * Runs the CEA update code against a small local server that answers its two SOAP version calls
 * and serves a zip file. Each test builds a server with a version, the error text it reports and
 * the zip entries. Each test gets its own temporary folder with a "save" subfolder, deleted with
 * everything in it when the test is disposed. Sync runs the synchronous update and waits up to ten
 * seconds for its completion callback. The tests cover unpacking, rejection of an entry outside
 * the save folder, an error code for a bad token, and skipping an update to the same version.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Autodesk.Revit.CEA;
using Xunit;

// A small SOAP server on 127.0.0.1 answering the two version calls and serving the zip they name.
sealed class VersionServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    /// <summary>
    /// Built once in the constructor; each entry's content is its own name, so the tests can check
    /// what was unpacked.
    /// </summary>
    readonly byte[] zip;
    readonly string version, errorInfo;
    public readonly string Url;

    public VersionServer(string version, string errorInfo, params string[] entries)
    {
        this.version = version;
        this.errorInfo = errorInfo;
        var ms = new MemoryStream();
        using (var archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
            foreach (var name in entries)
                using (var w = new StreamWriter(archive.CreateEntry(name).Open()))
                    w.Write(name);
        // The archive was opened with leaveOpen true, and ToArray runs only after it is disposed,
        // when the zip's directory has been written into the stream.
        zip = ms.ToArray();
        // Port 0 lets the system pick a free port; the probe is stopped so the HTTP listener can
        // take that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        listener.Prefixes.Add(Url);
        listener.Start();
        // A background thread, so a server left running does not keep the process alive.
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext ctx;
            // GetContext throws once Dispose closes the listener, which ends the loop.
            try { ctx = listener.GetContext(); } catch { return; }
            // Any GET, whatever its path, receives the zip.
            byte[] body = zip;
            if (ctx.Request.HttpMethod == "POST")
            {
                string op = ctx.Request.Headers["SOAPAction"].Trim('"');
                op = op.Substring(op.LastIndexOf('/') + 1);
                // The file call gets the zip's URL on this server; every other call gets the
                // version.
                string result = op == "GBS_oGetVersionFiles" ? Url + "files/cea.zip" : version;
                body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                    "<" + op + "Response xmlns=\"http://tempuri.org/\"><" + op + "Result>" + result + "</" + op + "Result><errorInfo>" + errorInfo + "</errorInfo></" + op + "Response></soap:Body></soap:Envelope>");
                ctx.Response.ContentType = "text/xml; charset=utf-8";
            }
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }

    public void Dispose() { listener.Close(); }
}

public class CEAUpdateTests : IDisposable
{
    readonly string saveFolder = Path.Combine(Path.GetTempPath(), "cea-" + Guid.NewGuid().ToString("N"));

    public CEAUpdateTests() { Directory.CreateDirectory(Path.Combine(saveFolder, "save")); }
    public void Dispose() { Directory.Delete(saveFolder, true); }

    string Sync(VersionServer server, out bool succeeded)
    {
        var done = new ManualResetEvent(false);
        bool ok = false;
        string reported = null, errorInfo = "";
        // The URL's path is "svc"; the server answers POSTs whatever their path.
        CEAUpdate.CEAUpdateSync(server.Url + "svc", "token", "2.1", Path.Combine(saveFolder, "save"),
            (s, info) => { ok = s; reported = info; done.Set(); }, p => { }, ref errorInfo);
        Assert.True(done.WaitOne(10000));
        // The ref errorInfo must stay empty: failures are expected to arrive through the callback.
        Assert.Equal("", errorInfo);
        succeeded = ok;
        return reported;
    }

    [Fact]
    public void SyncDownloadsAndUnzipsIntoTheSaveFolder()
    {
        using (var server = new VersionServer("2.1", "", "settings/a.txt"))
        {
            bool ok;
            Assert.Equal("", Sync(server, out ok));
            Assert.True(ok);
            Assert.Equal("settings/a.txt", File.ReadAllText(Path.Combine(saveFolder, "save", "settings", "a.txt")));
        }
    }

    [Fact]
    public void SyncRejectsAnEntryOutsideTheSaveFolder()
    {
        using (var server = new VersionServer("2.1", "", "../outside.txt"))
        {
            bool ok;
            string info = Sync(server, out ok);
            Assert.False(ok);
            // Unpacking fails with an IOException, and the report starts with code 6 and the
            // failing step's name.
            Assert.StartsWith("#6|System.IO.IOException|UnzipCEAFiles|", info);
            // "../outside.txt" would land in saveFolder, the parent of "save"; the file must not
            // exist there.
            Assert.False(File.Exists(Path.Combine(saveFolder, "outside.txt")));
        }
    }

    [Fact]
    public void InvalidTokenIsReportedWithItsCode()
    {
        using (var server = new VersionServer("2.1", "-1 token expired"))
        {
            string errorInfo = "";
            // The server's "-1 token expired" makes the version call return an empty version and
            // an error coded #2.
            Assert.Equal("", CEAUpdate.GetLatestCeaVersion(server.Url + "svc", "token", "host", "en-US", ref errorInfo));
            Assert.StartsWith("#2|", errorInfo);
        }
    }

    [Fact]
    public void AsyncUpdateSkipsTheSameVersion()
    {
        using (var server = new VersionServer("2.1", ""))
        {
            string errorInfo = "";
            // The current version " 2.1 " has spaces around it and still counts as the server's
            // 2.1, so the update is skipped with code 5.
            CEAUpdate.CEAUpdateAsync(server.Url + "svc", "token", "host", "en-US", " 2.1 ", Path.Combine(saveFolder, "save"),
                (s, info) => { }, p => { }, ref errorInfo);
            Assert.StartsWith("#5|", errorInfo);
        }
    }
}
