using System;
using System.Reflection;
using EnergyAnalysis;
using EnergyAnalysis.Helpers;
using Xunit;

public class ShowInsight360Tests
{
    static string Url(int? modelId, Guid? token)
    {
        // Reaches a private instance method by name, so renaming it breaks these tests.
        var method = typeof(ShowInsight360).GetMethod("_GetInsight360Url", BindingFlags.NonPublic | BindingFlags.Instance);
        using (var show = new ShowInsight360())
            return (string)method.Invoke(show, new object[] { modelId, token });
    }

    [Fact]
    public void ModelIdWinsOverToken()
    {
        // When both are given, the model id wins.
        Assert.Equal(Config.instance.Insight360Url + "/Model/42", Url(42, Guid.NewGuid()));
    }

    [Fact]
    public void TokenOpensTheDashboard()
    {
        var token = Guid.NewGuid();
        Assert.Equal(Config.instance.Insight360Url + "/ECR?dashboardToken=" + token, Url(null, token));
    }

    [Fact]
    public void NeitherOpensTheRetirementPage()
    {
        // Without a model id or a token, the URL leads to the retirement page.
        Assert.Contains("retirement-faq", Url(null, null));
    }
}
