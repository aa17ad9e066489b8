using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Revit.PrintHarness
{
    static class Program
    {
        /// <summary>
        /// Starts the host in the background, hands the views named on the command line to the
        /// add-in inside it over the pipe, and shows the progress until the add-in closes.
        /// The setting HostPath names the host executable, relative to this program's folder.
        /// </summary>
        [STAThread]
        static void Main(string[] viewIds)
        {
            string hostPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["HostPath"]);
            ViewDataMgr viewMgr = new ViewDataMgr(new PrintHarnessList(hostPath, viewIds));
            BGRevitMgr revitMgr = new BGRevitMgr(viewMgr);
            // A crashed host is started again.
            revitMgr.OnBGRvtStatusChanged += status => status == BGRvtStatus.Crashed;
            InitializeDataForm form = new InitializeDataForm();
            form.MaxValue = viewIds.Length;
            PipeController pipe = new PipeController();
            pipe.onMessageReceived += message => viewMgr.NextView();
            pipe.onPostMessageReceived += (message, text) =>
            {
                switch (message)
                {
                    case PostMessage.CoreStarted: revitMgr.InformCoreStarted(); break;
                    case PostMessage.CoreFatalError: revitMgr.InformFatalError(); break;
                    case PostMessage.ViewFinished:
                        viewMgr.ViewFinished();
                        form.BeginInvoke(new MethodInvoker(() => form.Value = viewMgr.FinishedCount));
                        break;
                    case PostMessage.CoreClosing: form.BeginInvoke(new MethodInvoker(form.Close)); break;
                }
            };
            // Messages update the form, so the pipe and the host start once the form has its window.
            form.Load += delegate
            {
                pipe.StartListening();
                revitMgr.Start();
            };
            Application.Run(form);
            pipe.Close();
            revitMgr.KillRevitApplication();
        }
    }
}
