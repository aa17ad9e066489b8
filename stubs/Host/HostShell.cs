// Stand-in for the CAD host's own part: loads the add-ins, raises the host's events, runs the typed
// commands on the host-API stand-in, prints what each did and the journal comments the add-ins
// write, and answers the host's questions to the user from its input. An exception an add-in
// throws is printed with its message, and the host goes on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.HostStandIn;
using Autodesk.Revit.UI;
using ReinforcementUtilities;

namespace Host
{
    internal class HostShell
    {
        private readonly TextReader m_input;
        private readonly TextWriter m_output;
        private readonly bool m_echo;
        private readonly HostSession m_session = new HostSession();
        private readonly List<AddIn> m_addIns = new List<AddIn>();
        private readonly List<Type> m_commands = new List<Type>();

        internal HostShell(TextReader input, TextWriter output, bool echo)
        {
            m_input = input; m_output = output; m_echo = echo;
        }

        internal void Run()
        {
            HostUser.JournalWritten += comment => m_output.WriteLine("journal: " + comment);
            HostUser.Answer = Ask;
            LoadAddIns(AppDomain.CurrentDomain.BaseDirectory);
            Guard("ApplicationInitialized", () => { m_session.RaiseApplicationInitialized(); m_output.WriteLine("ApplicationInitialized raised"); });
            string line;
            while ((line = m_input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                if (m_echo)
                    m_output.WriteLine("> " + line);
                int space = line.IndexOf(' ');
                string command = space < 0 ? line : line.Substring(0, space);
                string argument = space < 0 ? "" : line.Substring(space + 1).Trim();
                if (command == "quit" && Quit(false))
                    return;
                if (command != "quit")
                    Guard(command, () => Do(command, argument));
            }
            Quit(true);
        }

        private void LoadAddIns(string folder)
        {
            string own = Path.GetFullPath(Assembly.GetExecutingAssembly().Location);
            // Unlike Revit, which starts only the applications and commands named in .addin
            // manifest files, this stub scans every .dll and .exe in the folder in path order. It
            // skips its own assembly and keeps only assemblies that are RevitAPI or reference it.
            foreach (string path in Directory.GetFiles(folder, "*.dll").Concat(Directory.GetFiles(folder, "*.exe")).OrderBy(p => p))
            {
                if (Path.GetFullPath(path) == own)
                    continue;
                Assembly assembly;
                try { assembly = Assembly.LoadFrom(path); }
                catch (BadImageFormatException) { continue; }
                catch (Exception e) { Report("loading " + Path.GetFileName(path), e); continue; }
                if (assembly.GetName().Name != "RevitAPI" && !assembly.GetReferencedAssemblies().Any(n => n.Name == "RevitAPI"))
                    continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e)
                {
                    foreach (Exception loaderException in e.LoaderExceptions.Where(x => x != null).GroupBy(x => x.Message).Select(g => g.First()))
                        Report("loading classes of " + Path.GetFileName(path), loaderException);
                    types = e.Types.Where(t => t != null).ToArray();
                }
                int unloadable = 0;
                // Every concrete, non-generic class that implements IExternalApplication or
                // IExternalDBApplication is started, and every IExternalCommand is listed for
                // "run". No manifest entry is needed, nor the add-in id or vendor id that a Revit
                // .addin file gives for each of them.
                foreach (Type type in types.Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && !t.Name.Contains("<")))
                {
                    try
                    {
                        if (typeof(IExternalApplication).IsAssignableFrom(type) || typeof(IExternalDBApplication).IsAssignableFrom(type))
                            Start(type);
                        else if (typeof(IExternalCommand).IsAssignableFrom(type))
                            m_commands.Add(type);
                    }
                    // A class with a field of a type that cannot load (WPF under Mono): the first is reported.
                    catch (TypeLoadException e) { if (unloadable++ == 0) Report("loading class " + type.FullName, e); }
                }
            }
        }

        private void Start(Type type)
        {
            var addIn = new AddIn { Type = type };
            m_addIns.Add(addIn);
            try
            {
                object instance = Activator.CreateInstance(type, true);
                if (instance is IExternalApplication application)
                {
                    addIn.UIApplication = m_session.CreateUIControlledApplication();
                    addIn.Result = application.OnStartup(addIn.UIApplication).ToString();
                }
                else
                {
                    addIn.Application = m_session.CreateControlledApplication();
                    addIn.Result = ((IExternalDBApplication)instance).OnStartup(addIn.Application).ToString();
                }
                addIn.Instance = instance;
            }
            catch (Exception e)
            {
                addIn.Result = "Failed (" + Describe(e) + ")";
            }
            m_output.WriteLine("started " + type.FullName + ": " + addIn.Result);
        }

        /// <summary>ApplicationClosing, then OnShutdown of every add-in that started; false when an add-in cancelled the closing.</summary>
        private bool Quit(bool endOfInput)
        {
            bool closing = true;
            Guard("ApplicationClosing", () => closing = m_session.RaiseApplicationClosing());
            if (!closing && !endOfInput)
            {
                m_output.WriteLine("an add-in cancelled the closing");
                return false;
            }
            foreach (AddIn addIn in m_addIns.Where(a => a.Started))
                Guard("OnShutdown of " + addIn.Type.FullName, () => m_output.WriteLine("shut down " + addIn.Type.FullName + ": " + (addIn.UIApplication != null
                    ? ((IExternalApplication)addIn.Instance).OnShutdown(addIn.UIApplication).ToString()
                    : ((IExternalDBApplication)addIn.Instance).OnShutdown(addIn.Application).ToString())));
            return true;
        }

        private void Do(string command, string argument)
        {
            UIDocument active = m_session.UIApplication.ActiveUIDocument;
            switch (command)
            {
                case "addins":
                    foreach (AddIn addIn in m_addIns)
                        m_output.WriteLine(addIn.Type.FullName + " (" + Path.GetFileName(addIn.Type.Assembly.Location) + "): " + addIn.Result);
                    return;
                case "new":
                    Print("new document", m_session.Application.NewProjectDocument((string)null));
                    return;
                case "open":
                    Print("opened", m_session.UIApplication.OpenAndActivateDocument(argument).Document);
                    return;
                case "idle":
                    m_session.RaiseIdling();
                    m_output.WriteLine("Idling raised");
                    return;
                case "post":
                    RevitCommandId id = RevitCommandId.LookupCommandId(argument)
                        ?? (Enum.TryParse(argument, out PostableCommand postable) ? RevitCommandId.LookupPostableCommandId(postable) : null);
                    if (id == null)
                        throw new ArgumentException("No host command is named " + argument + ".");
                    m_session.UIApplication.PostCommand(id);
                    foreach (string done in m_session.RunPostedCommands())
                        m_output.WriteLine("posted " + done);
                    return;
                case "run":
                    Run(argument);
                    return;
            }
            if (active == null)
                throw new InvalidOperationException(new[] { "save", "close", "view", "export", "detail", "schedule", "move" }.Contains(command)
                    ? "No document is open." : "Unknown command: " + command);
            Document doc = active.Document;
            switch (command)
            {
                case "save":
                    if (argument.Length == 0)
                        doc.Save();
                    else
                        doc.SaveAs(argument, new SaveAsOptions { OverwriteExistingFile = true });
                    m_output.WriteLine("saved " + doc.Title + " to " + doc.PathName);
                    return;
                case "close":
                    string title = doc.Title;
                    m_output.WriteLine(doc.Close(false) ? "closed " + title : "an add-in cancelled closing " + title);
                    return;
                case "view":
                    View view = new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>().FirstOrDefault(v => v.Name == argument)
                        ?? throw new ArgumentException("The document has no view named " + argument + ".");
                    active.ActiveView = view;
                    m_output.WriteLine(doc.ActiveView == view ? "view " + view.Name + " active" : "an add-in cancelled activating " + view.Name);
                    return;
                case "export":
                    Export(doc, argument);
                    return;
                case "detail":
                    IndependentTag tag = HostRebarDetailing.PlaceBendingDetail(doc, doc.ActiveView, ElementId.Parse(argument), out ExternallyTaggedNonBReps detail);
                    m_output.WriteLine("bending detail " + tag.Id + " of " + doc.GetElement(ElementId.Parse(argument)).Name + " in " + doc.ActiveView.Name + ": " +
                        string.Join("; ", detail.GetTags().SelectMany(detail.GetGeometry).OfType<BendingDetailDimension>().Select(d => d.Kind + " " + string.Join(" ", d.Texts.Select(x => x.Text)))));
                    return;
                case "schedule":
                    foreach (string row in argument.Split(' ').Where(r => r.Length > 0))
                    {
                        CustomFieldValue value = HostRebarDetailing.ShowScheduleRow(doc, "Bending Detail",
                            row.Split('+').Select(id => new ScheduleItem(ElementId.Parse(id), 0)).ToList(), 60 / 304.8, 20 / 304.8, out _);
                        m_output.WriteLine("schedule row " + row + ": " + value.ValueComputationResult + (string.IsNullOrEmpty(value.StringFieldValue) ? "" : " (" + value.StringFieldValue + ")"));
                    }
                    return;
                case "move":
                    Move(doc, argument.Split(' '));
                    return;
            }
            throw new InvalidOperationException("Unknown command: " + command);
        }

        /// <summary>Moves an element (feet) in a transaction; its commit runs the updaters that the change triggers.</summary>
        private void Move(Document doc, string[] args)
        {
            Element element = doc.GetElement(ElementId.Parse(args[0])) ?? throw new ArgumentException("The document has no element " + args[0] + ".");
            var by = new XYZ(double.Parse(args[1], CultureInfo.InvariantCulture), double.Parse(args[2], CultureInfo.InvariantCulture), double.Parse(args[3], CultureInfo.InvariantCulture));
            var before = new FilteredElementCollector(doc).ToElementIds();
            using (var t = new Transaction(doc, "Move"))
            {
                t.Start();
                if (element is Rebar bar) bar.MoveBy(by);
                else if (element.Location == null || !element.Location.Move(by)) throw new ArgumentException(element.Name + " cannot be moved.");
                t.Commit();
            }
            var deleted = before.Where(id => doc.GetElement(id) == null).ToList();
            m_output.WriteLine("moved " + element.Name + (deleted.Count == 0 ? ", nothing deleted" : ", deleted " + string.Join(" ", deleted)));
        }

        /// <summary>Hands the document to the active server of the host's translation service.</summary>
        private void Export(Document doc, string path)
        {
            ExternalService service = ExternalServiceRegistry.GetService(ExternalServices.BuiltInExternalServices.ATFTranslationService);
            if (!(service.GetServer(service.GetActiveServerId()) is IATFTranslationServer server))
                throw new InvalidOperationException("No add-in serves the translation service.");
            bool done = server.Translate(new ATFTranslationServiceData(doc, Path.GetFullPath(path), new Dictionary<string, string>()));
            m_output.WriteLine(done ? "exported " + doc.Title + " to " + path + " by " + server.GetName() : "export to " + path + " failed in " + server.GetName());
        }

        private void Run(string className)
        {
            Type type = m_commands.FirstOrDefault(t => t.FullName == className || t.Name == className)
                ?? throw new ArgumentException("No add-in command is named " + className + ".");
            var command = (IExternalCommand)Activator.CreateInstance(type, true);
            string message = "";
            Result result = command.Execute(m_session.CreateCommandData(), ref message, new ElementSet());
            m_output.WriteLine("ran " + type.FullName + ": " + result + (string.IsNullOrEmpty(message) ? "" : " (" + message + ")"));
        }

        private void Print(string what, Document doc) =>
            m_output.WriteLine(what + " " + doc.Title + ": " + new FilteredElementCollector(doc).GetElementCount() + " elements" +
                (doc.ActiveView == null ? "" : ", active view " + doc.ActiveView.Name));

        private string Ask(HostQuestion question)
        {
            m_output.WriteLine("? " + question);
            string answer = m_input.ReadLine();
            if (m_echo && answer != null)
                m_output.WriteLine("< " + answer);
            return string.IsNullOrEmpty(answer) ? null : answer.Trim();
        }

        private void Guard(string what, Action action)
        {
            try { action(); }
            catch (Exception e) { Report(what, e); }
        }

        private void Report(string what, Exception e) => m_output.WriteLine(what + " failed: " + Describe(e));

        private static string Describe(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            return e.GetType().FullName + ": " + e.Message;
        }
    }
}
