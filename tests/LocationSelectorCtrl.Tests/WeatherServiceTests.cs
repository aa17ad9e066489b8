/*
 * Tests the weather download against a local HTTP server that answers each request path through a
 * function the test supplies. ClimateServer runs a background thread that records every decoded
 * path and replies with that function's status code and body. Each test gets its own empty temp
 * folder as the download target. The tests check the metadata query, that the station zip is
 * unpacked into the folder, that a second download overwrites the first, and that a server error's
 * message becomes the exception message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using WeatherServiceLibrary;
using Xunit;

// The climate server at the address app.config gives: answers each path from a table.
sealed class ClimateServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    public readonly List<string> Requests = new List<string>();

    public ClimateServer(Func<string, Tuple<int, byte[]>> answer)
    {
        listener.Prefixes.Add("http://127.0.0.1:18753/");
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Dispose closes the listener, and the catch ends the
                // thread there instead of letting the exception escape.
                try { ctx = listener.GetContext(); } catch { return; }
                // Decoding lets the tests compare paths with a literal "|" however the client
                // encodes it.
                string path = WebUtility.UrlDecode(ctx.Request.Url.PathAndQuery);
                // Requests is locked because this thread adds to it while the test thread reads
                // it.
                lock (Requests) Requests.Add(path);
                var reply = answer(path);
                ctx.Response.StatusCode = reply.Item1;
                ctx.Response.OutputStream.Write(reply.Item2, 0, reply.Item2.Length);
                // Closing the response sends it; without this the client would wait on an
                // unfinished reply.
                ctx.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }

    public void Dispose() { listener.Close(); }
}

public class WeatherServiceTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own folder, and Dispose
    /// deletes it with its contents.
    /// </summary>
    readonly string target = Path.Combine(Path.GetTempPath(), "wx-" + Guid.NewGuid().ToString("N"));

    public WeatherServiceTests() { Directory.CreateDirectory(target); }
    public void Dispose() { Directory.Delete(target, true); }

    static byte[] Zip(string text = "LOCATION,Test")
    {
        var ms = new MemoryStream();
        // leaveOpen keeps the memory stream usable after the archive is disposed, and the archive
        // must be disposed before ToArray so that its directory is written into the bytes.
        using (var archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
            using (var w = new StreamWriter(archive.CreateEntry("station.epw").Open()))
                w.Write(text);
        return ms.ToArray();
    }

    [Fact]
    public void DownloadsAndUnzipsTheNearestStationsFile()
    {
        const string stations = "{\"result\":[{\"id\":724666,\"name\":\"Near\",\"distance\":1.5,\"latitude\":40.0,\"longitude\":-105.0},{\"id\":2,\"name\":\"Far\",\"distance\":9}]}";
        // Only station 724666's zip is served with 200 and any other id gets 404. The file
        // therefore appears only if the service takes that entry, which is both first in the list
        // and nearest.
        using (var server = new ClimateServer(path => path.StartsWith("/meta/")
            ? Tuple.Create(200, Encoding.UTF8.GetBytes(stations))
            : Tuple.Create(path == "/data/v1/724666/zip/" ? 200 : 404, Zip())))
        {
            WeatherService.DownloadWeatherFiles(target, "40.0", "-105.0");
            Assert.Equal("/meta/v1/?fileformat=zip&count=10&search=40.0|-105.0", server.Requests[0]);
            Assert.Equal("LOCATION,Test", File.ReadAllText(Path.Combine(target, "station.epw")));
            // Only the extracted station file may remain in the target, with no weather.zip left
            // beside it.
            Assert.False(File.Exists(Path.Combine(target, "weather.zip")));
        }
    }

    [Fact]
    public void DownloadingAgainRefreshesTheFile()
    {
        // The lambda captures text and Zip runs on each request, so the second download receives
        // "LOCATION,New" and must overwrite the existing station.epw.
        string text = "LOCATION,Old";
        using (new ClimateServer(path => path.StartsWith("/meta/")
            ? Tuple.Create(200, Encoding.UTF8.GetBytes("{\"result\":[{\"id\":1}]}"))
            : Tuple.Create(200, Zip(text))))
        {
            WeatherService.DownloadWeatherFiles(target, "40.0", "-105.0");
            text = "LOCATION,New";
            WeatherService.DownloadWeatherFiles(target, "40.0", "-105.0");
            Assert.Equal("LOCATION,New", File.ReadAllText(Path.Combine(target, "station.epw")));
        }
    }

    [Fact]
    public void ServerErrorCarriesItsMessage()
    {
        // Every path answers 400 with a JSON message, so the very first request fails.
        using (new ClimateServer(path => Tuple.Create(400, Encoding.UTF8.GetBytes("{\"message\":\"search is not a location\"}"))))
        {
            var ex = Assert.Throws<InvalidOperationException>(() => WeatherService.DownloadWeatherFiles(target, "x", "y"));
            Assert.Equal("search is not a location", ex.Message);
        }
    }
}
