/*
 * Tests CeaNamingConvention, which handles run names of the form "Base (n)" and picks the next
 * free index for a base name. The static helpers work on a given list of names alone.
 * UniqueRunNameForProject fetches a project's runs over SOAP, and one test serves them from a
 * local HttpListener that answers a single request. As an IEqualityComparer it compares names
 * after normalizing spacing, index form and case.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.ServiceModel;
using System.Text;
using System.Threading;
using RunEnergySimulationLib;
using Xunit;

public class CeaNamingConventionTests
{
    [Fact]
    public void UniqueNameTakesTheNextIndexAfterTheHighest()
    {
        // The base of "Run (1)" is Run. "Run" and "run (3)" share it regardless of case and "Other
        // (9)" does not, so the highest index is 3 and the result takes 4.
        Assert.Equal("Run (4)", CeaNamingConvention.UniqueNameForSet(new[] { "Run", "run (3)", "Other (9)" }, "Run (1)"));
    }

    [Fact]
    public void UniqueNameWithoutMatchIsTheBaseName()
    {
        // No existing name shares the base, so the result is the bare base without any index.
        Assert.Equal("Run", CeaNamingConvention.UniqueNameForSet(new[] { "Other" }, "Run (2)"));
    }

    [Fact]
    public void BaseNameDropsIndexAndInvalidChars()
    {
        // The surrounding blanks and the trailing index in parentheses go, and the colon is
        // dropped as an invalid character.
        Assert.Equal("MyRun", CeaNamingConvention.BaseName("  My:Run  ( 03 )"));
    }

    [Fact]
    public void NormalizedNamesCompareEqual()
    {
        IEqualityComparer<string> naming = new CeaNamingConvention(new BasicHttpBinding(), "http://127.0.0.1:1/", "key");
        // Runs of blanks shrink to one, a space goes before the parenthesis, and the index loses
        // its blanks and leading zero.
        Assert.Equal("My Run (3)", CeaNamingConvention.NormalizeWhiteSpace("  My   Run(  03 )"));
        Assert.True(naming.Equals("My Run (3)", " my  run(03)"));
    }

    [Fact]
    public void UniqueRunNameForProjectAsksTheServerForItsRuns()
    {
        var listener = new HttpListener();
        // Binding to port 0 finds a free port, which is released again so the HttpListener can
        // take it for its prefix.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        listener.Prefixes.Add(url);
        listener.Start();
        string request = null;
        // Serves one request: it keeps the SOAP body and answers with the runs "Base" and "Base
        // (2)", escaped as text inside the result element.
        new Thread(() =>
        {
            var ctx = listener.GetContext();
            request = new System.IO.StreamReader(ctx.Request.InputStream).ReadToEnd();
            string runs = "<EAM><Run id=\"1\" title=\"Base\" /><Run id=\"2\" title=\"Base (2)\" /></EAM>";
            byte[] body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                "<GBS_oListRunsResponse xmlns=\"http://tempuri.org/\"><GBS_oListRunsResult>" + SecurityElement.Escape(runs) +
                "</GBS_oListRunsResult></GBS_oListRunsResponse></s:Body></s:Envelope>");
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }) { IsBackground = true }.Start();
        try
        {
            var naming = new CeaNamingConvention(new BasicHttpBinding().ConfigureForCeaApi(false), url, "key");
            // The highest existing index is 2, so the next name is Base (3), and the request must
            // carry project id 7.
            Assert.Equal("Base (3)", naming.UniqueRunNameForProject(7, "Base"));
            Assert.Contains("<projectId>7</projectId>", request);
        }
        finally { listener.Close(); }
    }

    [Fact]
    public void UndefinedProjectMakesNoServerCall()
    {
        var naming = new CeaNamingConvention(new BasicHttpBinding(), "http://127.0.0.1:1/", "key");
        // With the undefined project id no list is fetched, and the name comes back as its base
        // without the index.
        Assert.Equal("Base", naming.UniqueRunNameForProject(CeaConstants.ID_UNDEFINED, "Base (5)"));
    }
}
