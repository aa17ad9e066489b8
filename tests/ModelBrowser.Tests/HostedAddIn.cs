using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;
using ModelBrowser;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModelBrowser.Tests
{
    /// <summary>
    /// The add-in started the way the host starts it: a host session, OnStartup with a
    /// UIControlledApplication; the questions the host puts to the user are recorded and answered
    /// with Answer; OnShutdown at the end.
    /// </summary>
    internal sealed class HostedAddIn : IDisposable, IEventObserver
    {
        private readonly ModelBrowserApplication m_addIn = new ModelBrowserApplication();
        private readonly UIControlledApplication m_uiApp;

        internal HostedAddIn()
        {
            HostUser.Answer = q => { Questions.Add(q.Text); return Answer; };
            m_uiApp = Session.CreateUIControlledApplication();
            StartResult = m_addIn.OnStartup(m_uiApp);
            EventDispatcher.Instance.AddObserver(this);
        }

        internal HostSession Session { get; } = new HostSession();
        internal Result StartResult { get; }
        internal string Answer { get; set; }
        internal List<string> Questions { get; } = new List<string>();
        internal List<object[]> Events { get; } = new List<object[]>();
        internal UIApplication UIApplication => Session.UIApplication;

        public Guid Id { get; } = Guid.NewGuid();

        public void HandleEvent(params object[] parameters) => Events.Add(parameters);

        /// <summary>Writes a model file of the host with one view, and a preview image beside it.</summary>
        internal static string WriteModel(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name + ".rvt");
            File.WriteAllLines(path, new[] { "View\t1\tLevel 1\tViews\tViewType:Integer=1\t" });
            File.WriteAllBytes(Path.ChangeExtension(path, ".png"), new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            return path;
        }

        internal IList<string> Post(string command)
        {
            UIApplication.PostCommand(RevitCommandId.LookupCommandId(command));
            return Session.RunPostedCommands();
        }

        public void Dispose()
        {
            EventDispatcher.Instance.RemoveObserver(this);
            m_addIn.OnShutdown(m_uiApp);
            HostUser.Answer = null;
        }
    }
}
