/*
 * Exposes a SharpDevelop workbench to another process through .NET remoting, so a client can
 * create or open a project, add, comment out or jump to methods in the startup class, set
 * breakpoints, build, save and attach the debugger, while workbench, build and debug notifications
 * come back as events. Most public methods hand their work to the workbench thread: SafeThreadCall
 * and SafeThreadFunction block until it finishes, while SafeThreadAsyncCall queues it and returns
 * at once. NewProject or OpenProject must run first, because they set projectInfo and lead to
 * project being set, and every method-level operation reads both. The Add*Event methods only
 * subscribe handlers, and each is called once its source exists.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Diagnostics;

using SDACommon;
using System.Runtime.Remoting;

using ICSharpCode.Core;
using ICSharpCode.NRefactory.Ast;
using ICSharpCode.SharpDevelop;
using ICSharpCode.SharpDevelop.Bookmarks;
using ICSharpCode.SharpDevelop.Commands;
using ICSharpCode.SharpDevelop.Debugging;
using ICSharpCode.SharpDevelop.Dom;
using ICSharpCode.SharpDevelop.Dom.Refactoring;
using ICSharpCode.SharpDevelop.Editor;
using ICSharpCode.SharpDevelop.Gui;
using ICSharpCode.SharpDevelop.Internal.Templates;
using ICSharpCode.SharpDevelop.Project;
using ICSharpCode.SharpDevelop.Project.Commands;
using ICSharpCode.SharpDevelop.Refactoring;
using System.Threading;

namespace SDA
{
    /// <summary>
    /// Because the class derives from MarshalByRefObject, remote callers get a proxy and every call
    /// runs in this hosting process.
    /// </summary>
    public class InteractionClass : MarshalByRefObject
    {
        #region private parts
        /// <summary>
        /// Target of the property, method and breakpoint operations. It is set by the
        /// ProjectCreated handler or by OpenProjectInternal, and it stays null when the project is
        /// not an MSBuildBasedProject, which turns SetPropertyInternal into a no-op.
        /// </summary>
        private MSBuildBasedProject project;
        /// <summary>
        /// Holds the paths, template name, startup class and language type. It is stored before
        /// each workbench-thread call because the internal methods take no argument for it and read
        /// this field.
        /// </summary>
        private ProjectInfo projectInfo;
        // Created up front: the workbench may be created before WaitForWorkbenchCreate is called.
        private AutoResetEvent autoEvent = new AutoResetEvent(false);
        /// <summary>
        /// Keyed by the caller's method name, not the .NET name, so that RemoveBreakpoint can find
        /// the bookmark that AddBreakpoint created. Adding the same name again overwrites the
        /// entry.
        /// </summary>
        private Dictionary<string, BreakpointBookmark> breakPoints = new Dictionary<string, BreakpointBookmark>();
        
        #endregion

        #region public parts

        /// <summary>
        /// Raised to remote subscribers from workbench handlers. Each raise checks for null, so an
        /// event with no subscriber is skipped silently.
        /// </summary>
        public event BuildStartedEventHandler BuildStarted;
        public event BuildFinishedEventHandler BuildFinished;
        public event DebugStartingEventHandler DebugStarting;
        public event DebugStoppedEventHandler DebugStopped;
        public event IDEClosedEventHandler IDEClosed;

        /// <summary>
        /// Disable lifetime service to prevent automatic remote object removal
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // A null lease makes the remoted object live forever, so idle time never disconnects
            // the client's proxy.
            return null;
        }

        /// <summary>
        /// This must run before the workbench is created. If the event has already fired, autoEvent
        /// is never set and WaitForWorkbenchCreate blocks indefinitely.
        /// </summary>
        public void AddWorkbenchCreatedEvent()
        {
            WorkbenchSingleton.WorkbenchCreated += new EventHandler(WorkbenchSingleton_WorkbenchCreated);
        }

        private void WorkbenchSingleton_WorkbenchCreated(object sender, EventArgs e)
        {
            if(autoEvent != null)
                autoEvent.Set();
        }

        public void WaitForWorkbenchCreate()
        {
            // Blocks the calling remoting thread. Because the event auto-resets, each Set releases
            // only one waiter, and a second call blocks until another signal arrives.
            autoEvent.WaitOne();
        }

        public void AddWorkbenchClosedEvent()
        {
            WorkbenchSingleton.WorkbenchUnloaded += new EventHandler(WorkbenchSingleton_WorkbenchUnloaded);
        }

        public void AddWindowClosingEvent()
        {
            // This dereferences MainWindow, so it only works once the workbench window exists.
            WorkbenchSingleton.MainWindow.Closing += new System.ComponentModel.CancelEventHandler(MainWindow_Closing);
        }

        /// <summary>
        /// This is set once on closing and never cleared. After that, SetProperty drops its calls
        /// instead of queuing work onto a closing workbench.
        /// </summary>
        private bool isClosing = false;
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            isClosing = true;
            if (IsDebugging)
            {
                // The detach is done synchronously rather than queued, so the debugger lets go of
                // the process before the window finishes closing.
                DetachAndWait();
            }
        }

        private void WorkbenchSingleton_WorkbenchUnloaded(object sender, EventArgs e)
        {
            if (IDEClosed != null)
                IDEClosed();
        }

        public void AddProjectItemAddedEventHandler()
        {
            ProjectService.ProjectItemAdded += new EventHandler<ProjectItemEventArgs>(ProjectService_ProjectItemAdded);
        }
        private void ProjectService_ProjectItemAdded(object sender, ProjectItemEventArgs e)
        {
            // Only projects flagged IsDB are checked, and projectInfo must already have been set
            // by NewProject or OpenProject.
            if (projectInfo.IsDB)
            {
                if (e.ProjectItem.ItemType == ItemType.Reference)
                {
                    // The name is lowercased before comparing, so any casing of the blocked
                    // assembly name matches.
                    if (e.ProjectItem.Include.ToLower().CompareTo("revitapiui") == 0)
                    {
                        System.Windows.MessageBox.Show("This assembly cannot be referenced in this environment.");
                        // The project's reference list is searched for the same include again.
                        // Only the first match is removed, and then the method returns.
                        foreach (var item in e.Project.GetItemsOfType(ItemType.Reference))
                        {            
                            if (item.Include.ToLower().CompareTo("revitapiui") == 0)
                            {
                                ProjectService.RemoveProjectItem(e.Project, item);
                                return;
                            }
                        }
                    }
                }
            }
        }

        public void AddBuildStartedEventHandler()
        {
            ProjectService.BuildStarted += new EventHandler<BuildEventArgs>(ProjectService_BuildStarted);
        }
        
        private void ProjectService_BuildStarted(object sender, BuildEventArgs e)
        {
            if (BuildStarted != null)
                BuildStarted();
        }

        public void AddBuildFinishedEventHandler()
        {
            ProjectService.BuildFinished += new EventHandler<BuildEventArgs>(ProjectService_BuildFinished);
        }
        
        private void ProjectService_BuildFinished(object sender, BuildEventArgs e)
        {
            if (BuildFinished != null)
                BuildFinished(e.Results.Result == BuildResultCode.Success);
        }

        public void AddDebugStartingEventHandler()
        {
            // The handler is attached to whichever debugger instance is current at this moment.
            DebuggerService.CurrentDebugger.DebugStarting += new EventHandler(CurrentDebugger_DebugStarting);
        }
        private void CurrentDebugger_DebugStarting(object sender, EventArgs e)
        {
            if (DebugStarting != null)
            {
                DebugStarting();
            }
        }

        public void AddDebugStoppedEventHandler()
        {
                DebuggerService.CurrentDebugger.DebugStopped += new EventHandler(CurrentDebugger_DebugStopped);
        }
        private void CurrentDebugger_DebugStopped(object sender, EventArgs e)
        {
            if (DebugStopped != null)
            {
                DebugStopped();
            }
        }

        public void HideWindow()
        {
            // Blocks until the window has been hidden on the workbench thread.
            WorkbenchSingleton.SafeThreadCall(new Action(HideWindowInternal));
        }

        private void HideWindowInternal()
        {
            WorkbenchSingleton.MainWindow.Visibility = System.Windows.Visibility.Hidden;
        }

        public bool NewProject(ProjectInfo projectInfo)
        {
            this.projectInfo = projectInfo;
            // Returns false when no template matches. An exception thrown during creation is
            // rethrown to the caller, not turned into false.
            return WorkbenchSingleton.SafeThreadFunction(new Func<bool>(NewProjectInternal));
        }

        private bool NewProjectInternal()
        {
            bool result = false;

            try
            {

                // The handler is subscribed only while this template creates its project, so it
                // captures just that project. The finally block unsubscribes even if creation
                // throws, and removal with a new delegate works because delegates compare equal by
                // target and method.
                ProjectService.ProjectCreated += new ProjectEventHandler(ProjectService_ProjectCreated);

                ProjectTemplate template = GetProjectTemplate(projectInfo);
                if(template != null)
                {
                    // create solution in main working dir
                    string solutionPath = projectInfo.SolutionPath;
                    // CreateDirectory also creates missing parent folders and does nothing when
                    // the folder already exists.
                    DirectoryInfo directoryInfo = Directory.CreateDirectory(solutionPath);

                    ProjectCreateInformation info = new ProjectCreateInformation();
                    info.SolutionPath = solutionPath;
                    // The framework and platform are fixed here and do not come from projectInfo.
                    info.TargetFramework = TargetFramework.Net40Client;
                    // create project in solution folder
                    string projectBasePath = projectInfo.ProjectPath;
                    info.ProjectBasePath = projectBasePath;
                    info.SolutionName = projectInfo.SolutionName;
                    info.ProjectName = projectInfo.ProjectName;
                    info.Platform = "AnyCPU";

                    StandardHeader.SetHeaders();
                    template.CreateProject(info);

                    result = true;
                }
            }
            catch(Exception)
            {
                result = false;
                throw;
            }
            finally
            {
                ProjectService.ProjectCreated -= new ProjectEventHandler(ProjectService_ProjectCreated);
            }

            return result;
        }

        private void ProjectService_ProjectCreated(object sender, ProjectEventArgs e)
        {
            // The `as` cast leaves project null for a non-MSBuild project, which skips the
            // per-platform setup.
            project = e.Project as MSBuildBasedProject;
            if (project != null)
            {
                foreach (string item in project.PlatformNames)
                {
                    // Writes PlatformTarget=AnyCPU into the user file for every platform name.
                    // Save then runs once after the loop to persist all of them.
                    project.SetProperty(null, item, "PlatformTarget", "AnyCPU", PropertyStorageLocations.ConfiguredUserFile, false);
                }
                project.Save();
            }
        }

        public void SetProperty(string propertyName, string newValue)
        {
            if (isClosing) return;
            // Queued asynchronously, so the caller returns before the value is saved and never
            // sees any failure.
            WorkbenchSingleton.SafeThreadAsyncCall<string, string>(SetPropertyInternal,
                propertyName, newValue);
        }
        private void SetPropertyInternal(string propertyName, string newValue)
        {
            if (project != null)
            {            
                foreach (string item in project.PlatformNames)
                {
                    // Uses the same per-platform user-file storage as PlatformTarget during
                    // creation.
                    project.SetProperty(null, item, propertyName, newValue, PropertyStorageLocations.ConfiguredUserFile, false);
                }
                project.Save();
            }
        }

        public void SetLanguage(string languageCode)
        {           
            WorkbenchSingleton.SafeThreadAsyncCall<string>(SetLanguageInternal,
                languageCode);
        }
        private void SetLanguageInternal(string languageCode)
        {
            // Matches by prefix, so "pt" picks the first listed code starting with "pt", and an
            // empty string matches the first language. If nothing matches, it falls back to the
            // first code starting with "en", and First throws if there is none.
            Language l = LanguageService.Languages.FirstOrDefault(x => x.Code.StartsWith(languageCode));
            if (l == null)
                l = LanguageService.Languages.First(x => x.Code.StartsWith("en"));
            string propName = "CoreProperties.UILanguage";
            PropertyService.Set(propName, l.Code);
        }

        public bool OpenProject(ProjectInfo projectInfo)
        {
            this.projectInfo = projectInfo;
            return WorkbenchSingleton.SafeThreadFunction(new Func<bool>(OpenProjectInternal));
        }

        private bool OpenProjectInternal()
        {
            bool result = false;

            try
            {
                // The solution is loaded before the main file is opened. project becomes the
                // solution's first project, or null when there is none or it is not MSBuild-based.
                // The result is still true in that case.
                ProjectService.LoadSolution(projectInfo.SolutionFilePath);
                string fileName = Path.Combine(projectInfo.ProjectPath, projectInfo.MainFileName);
                FileService.OpenFile(fileName);

                if (ProjectService.OpenSolution != null)
                    project = ProjectService.OpenSolution.Projects.FirstOrDefault() as MSBuildBasedProject;
                result = true;
            }
            catch(Exception)
            {
                result = false;
                throw;
            }
            return result;
        }

        ProjectTemplate GetProjectTemplate(ProjectInfo projectInfo)
        {
            foreach (var template in ProjectTemplate.ProjectTemplates)
            {
                // Both the name and the category must match exactly, and the first match wins. A
                // null result makes NewProjectInternal return false without creating anything.
                if (template.Name == projectInfo.ProjectTemplateName && template.Category == projectInfo.ProjectTemplateCategoryName)
                    return template;
            }

            return null;
        }

        public void BuildOpenProject()
        {
            WorkbenchSingleton.SafeThreadCall(new Action(BuildOpenProjectInternal));
        }
        private void BuildOpenProjectInternal()
        {
            Build cBuild = new Build();
            cBuild.Run();
        }

        public bool NewMethod(string methodName)
        {
            return WorkbenchSingleton.SafeThreadFunction(new Func<string, bool>(NewMethodInternal), methodName);
        }
        bool NewMethodInternal(string methodName)
        {
            bool result = false;

            try
            {
                // JumpTo startup class 
                IClass c = FindClass(projectInfo.StartupClass);
                if (c != null)
                {
                    IViewContent view = FileService.OpenFile(c.CompilationUnit.FileName);
            
                    if (view != null)
                    {
                        ITextEditorProvider provider = view as ITextEditorProvider;
                        if (provider != null)
                        {
                            ITextEditor sda = provider.TextEditor;                       
                            IDocument doc = sda.Document;
                       
                            
                            // C#, VB and NotSupport all go through the editor language's code
                            // generator, and Python gets literal text instead.
                            if ((projectInfo.ProjectType == ProjectType.cs) || (projectInfo.ProjectType == ProjectType.vb)
                                || projectInfo.ProjectType == ProjectType.NotSupport)
                            {
                                LanguageProperties prop = sda.Language.Properties;

                                // An AST for `public void Name() {}`, which the generator renders
                                // in the syntax of the editor's language.
                                MethodDeclaration mDeclaration = new MethodDeclaration()
                                {
                                    Name = methodName,
                                    Body = new BlockStatement(),
                                    Modifier = ICSharpCode.NRefactory.Ast.Modifiers.Public,
                                    TypeReference = new TypeReference("System.Void", true)                                    
                                };

                                CodeGenerator generator = prop.CodeGenerator;
                                generator.Options.EmptyLinesBetweenMembers = true;
                                generator.InsertCodeInClass(c, new RefactoringDocumentAdapter(doc), c.Region.EndLine - 1, mDeclaration);
                                
                            }
                            else if (projectInfo.ProjectType == ProjectType.py)
                            {
                                // Python text goes in at the class region's end position, with
                                // CRLF line endings, four spaces before def and eight before pass.
                                string pyCode = "\r\n    def " + methodName + "(self):\r\n        pass\r\n";
                                doc.Insert(doc.PositionToOffset(c.Region.EndLine, c.Region.EndColumn), pyCode);
                            }

                            // Reparse and jump to method
                            ParserService.ParseCurrentViewContent();
        
                            IMethod m = FindMethod(projectInfo.StartupClass, projectInfo.GetMethodDotNetName(methodName));
                            FindReferencesAndRenameHelper.JumpToDefinition(m);
                            // The result is false without an exception when the class, the view or
                            // the text editor is not found.
                            result = true;
                        }
                    }
                }
            }
            catch(Exception)
            {
                result = false;
                throw;
            }
            return result;
        }

        public bool DeleteMethod(string methodName)
        {
            return WorkbenchSingleton.SafeThreadFunction(new Func<string, bool>(DeleteMethodInternal), methodName);
        }
        bool DeleteMethodInternal(string methodName)
        {
            bool result = false;

            try
            {
                // These are only initial values, because GetMethodRegion assigns all of them
                // through its out parameters.
                DomRegion methodRegion = DomRegion.Empty;
                DomRegion bodyRegion = DomRegion.Empty;
                FilePosition fp = FilePosition.Empty;
                

                // JumpTo startup class 
                IProjectContent pc = ParserService.GetProjectContent(project);
                if (GetMethodRegion(pc, projectInfo.StartupClass, projectInfo.GetMethodDotNetName(methodName), 
                    out fp, out methodRegion, out bodyRegion))
                {
                    IViewContent view = FileService.JumpToFilePosition(fp.FileName, 
                        methodRegion.BeginLine, methodRegion.BeginColumn);
                                 
                    ITextEditorProvider provider = view as ITextEditorProvider;
                    if (provider != null)
                    {
                        ITextEditor sda = provider.TextEditor;                       
                        IDocument doc = sda.Document;
                       
                        // The selection runs from the start of the declaration to the end of the
                        // body, so it covers the signature through the closing brace. Its length
                        // is the difference between the two document offsets.
                        int startOffset = doc.PositionToOffset(methodRegion.BeginLine, methodRegion.BeginColumn);
                        int endOffset = doc.PositionToOffset(bodyRegion.EndLine, bodyRegion.EndColumn);
                        int selectLength = endOffset - startOffset;

                        sda.Select(startOffset, selectLength);
                        // The formatting strategy wraps the selection in the file language's
                        // comment syntax, so the method's text stays in the file instead of being
                        // deleted.
                        sda.Language.FormattingStrategy.SurroundSelectionWithComment(sda);                        
                        result = true;
                    }
                }
            }
            catch(Exception)
            {
                result = false;
                throw;
            }
            return result;
        }

        public bool JumpToMethod(string methodName)
        {
            return WorkbenchSingleton.SafeThreadFunction(new Func<string, bool>(JumpToMethodInternal), methodName);
        }

        private bool JumpToMethodInternal(string methodName)
        {
            try
            {
                // Jumps to the start of the declaration. Any exception, including the
                // InvalidOperationException thrown for a missing method, becomes false here,
                // whereas NewMethod and DeleteMethod rethrow theirs.
                JumpToMethod(projectInfo.StartupClass, projectInfo.GetMethodDotNetName(methodName), false, false);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void AddBreakpoint(string methodName)
        {
            // Synchronous. The call returns after the bookmark is added, or after the method
            // lookup fails with no error reported.
            WorkbenchSingleton.SafeThreadCall<string>(AddBreakpointInternal, methodName);                        
        }

        private void AddBreakpointInternal(string methodName)
        {
            DomRegion methodRegion = DomRegion.Empty;
            DomRegion bodyRegion = DomRegion.Empty;
            FilePosition fp = FilePosition.Empty;
                

            // JumpTo startup class 
            IProjectContent pc = ParserService.GetProjectContent(project);
            if (GetMethodRegion(pc, projectInfo.StartupClass, projectInfo.GetMethodDotNetName(methodName), 
                out fp, out methodRegion, out bodyRegion))
            {
                IViewContent view = FileService.JumpToFilePosition(fp.FileName,
                    methodRegion.BeginLine, methodRegion.BeginColumn);

                ITextEditorProvider provider = view as ITextEditorProvider;
                if (provider != null)
                {
                    ITextEditor textEditor = provider.TextEditor;
                    IDocument doc = textEditor.Document;

                    int lineNumber = methodRegion.BeginLine;
                    if (projectInfo.ProjectType == ProjectType.cs)
                    {
                        IDocumentLine line = doc.GetLine(lineNumber);
                        while(!line.Text.Contains("{"))                
                            line = doc.GetLine(++lineNumber);                        
                    }

                    int offset = doc.GetLine(lineNumber).Offset;
                    // The column is 1-based and points at the first non-blank character. For
                    // example, eight spaces of indentation give column 9.
                    int column = 1 + DocumentUtilitites.GetWhitespaceAfter(doc, offset).Length;

                    BreakpointBookmark bb = new BreakpointBookmark(textEditor.FileName,
                        new ICSharpCode.NRefactory.Location(column, lineNumber), BreakpointAction.Break, "", "");

                    // The bookmark is only added and recorded when the bookmark list does not
                    // already contain an equal one.
                    if (!BookmarkManager.Bookmarks.Contains(bb))
                    {                        
                        BookmarkManager.AddMark(bb);
                        breakPoints[methodName] = bb;
                    }
                }
            }
        }

        public void RemoveBreakpoint(string methodName)
        {
            // Queued asynchronously. A name that AddBreakpoint never recorded changes nothing.
            WorkbenchSingleton.SafeThreadAsyncCall<string>(
                RemoveBreakpointInternal, methodName);
        }
        
        private void RemoveBreakpointInternal(string methodName)
        {
            BreakpointBookmark bb;
                        
            if (breakPoints.TryGetValue(methodName, out bb))
            {
                BookmarkManager.RemoveMark(bb);
            }
        }

        public void SaveAll()
        {
            WorkbenchSingleton.SafeThreadAsyncCall(SaveAllInternal);
        }
        private void SaveAllInternal()
        {
            SaveAllFiles.SaveAll();
        }

        #endregion

        #region private api

        /// <summary>
        /// A linear scan over the parsed classes by exact DotNetName. It returns null when the
        /// project has no parsed content or no class matches.
        /// </summary>
        IClass FindClass(string className)
        {
            IProjectContent pc = ParserService.GetProjectContent(project);
            if (pc != null)
            {
                foreach (var item in pc.Classes)
                {
                    if (item.DotNetName == className)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The class is found the same way as in FindClass, and the first method whose DotNetName
        /// matches is returned. With overloads, that means the first one listed.
        /// </summary>
        IMethod FindMethod(string className, string methodName)
        {
            IProjectContent pc = ParserService.GetProjectContent(project);
            IClass c = null;
            if (pc != null)
            {
                foreach (var item in pc.Classes)
                {
                    if (item.DotNetName == className)
                    {
                        c = item;
                        break;
                    }
                }
            }

            if (c != null)
            {
                foreach (IMethod m in c.Methods)
                {
                    if (m.DotNetName == methodName)
                    {
                        return m;
                    }
                }
            }

            return null;
        }

        bool GetMethodRegion(IProjectContent projectContent, string className, string methodName,
            out FilePosition fp, out DomRegion methodRegion, out DomRegion bodyRegion)
        {
            // All out parameters are set to empty first, so every one of them is assigned even
            // when the method returns false.
            methodRegion = DomRegion.Empty;
            bodyRegion = DomRegion.Empty;
            fp = FilePosition.Empty;

            IClass c = null;
            if (projectContent != null)
            {
                foreach (var item in projectContent.Classes)
                {
                    if (item.DotNetName == className)
                    {
                        c = item;
                        break;
                    }
                }
            }

            if (c != null)
            {
                // The class's position supplies the file name that callers open, and the method's
                // own region supplies the lines and columns.
                fp = projectContent.GetPosition(c);
                foreach (IMethod m in c.Methods)
                {
                    if (m.DotNetName == methodName)
                    {
                        methodRegion = m.Region;
                        bodyRegion = m.BodyRegion;
                        return true;
                    }
                }
            }
            return false;
        }
               
        /// <summary>
        /// toBody chooses the body region instead of the whole method, and toEnd chooses its end
        /// instead of its start. A lookup that finds nothing throws rather than returning null.
        /// </summary>
        IViewContent JumpToMethod(string className, string methodName, bool toBody, bool toEnd)
        {
            // JumpTo method
            DomRegion methodRegion = DomRegion.Empty;
            DomRegion bodyRegion = DomRegion.Empty;
            FilePosition fp = FilePosition.Empty;
            IViewContent view = null;


            IProjectContent pc = ParserService.GetProjectContent(project);
            if (GetMethodRegion(pc, className, methodName, out fp, out methodRegion, out bodyRegion))
            {
                // jump to method;
                DomRegion region = methodRegion;
                if (toBody)
                    region = bodyRegion;

                if (toEnd)
                    view = FileService.JumpToFilePosition(fp.FileName, region.EndLine, region.EndColumn);
                else
                    view = FileService.JumpToFilePosition(fp.FileName, region.BeginLine, region.BeginColumn);
            }
            else
                throw new InvalidOperationException("Failed to find the method region.");

            return view;
        }

        #endregion
        #region debug

        public void Attach(int processId)
        {
            WorkbenchSingleton.SafeThreadAsyncCall<int>(AttachInternal, processId);
        }
        
        /// <summary>
        /// Scans every running process for the ID, and nothing happens when none matches. With the
        /// Windows debugger, SuspendOtherThreads is turned off so that a break does not suspend the
        /// process's other threads.
        /// </summary>
        private void AttachInternal(int processId)
        {
            foreach (var item in Process.GetProcesses())
            {
                if (item.Id == processId)
                {
                    DebuggerService.CurrentDebugger.Attach(item);
                    var d = DebuggerService.CurrentDebugger as ICSharpCode.SharpDevelop.Services.WindowsDebugger;
                    if (d != null)
                    {
                        var process = d.DebuggedProcess;
                        if (process != null)
                            process.Options.SuspendOtherThreads = false;
                    }
                    break;
                }
            }
        }
        
        public bool IsDebugging
        {
            get {
                return DebuggerService.CurrentDebugger.IsDebugging;
            }
        }

        public void Detach()
        {
            // Queued; DetachAndWait below is the blocking variant.
            WorkbenchSingleton.SafeThreadAsyncCall(DetachInternal);
        }

        public void DetachAndWait()
        {
            WorkbenchSingleton.SafeThreadCall(DetachInternal);
        }

        private void DetachInternal()
        {
            DebuggerService.CurrentDebugger.Detach();
        }
        #endregion

        #region public api;

        public bool IsDirty
        {
            get {
                // The project file is checked first, then every open file. The first unsaved one
                // makes the result true.
                if (project.IsDirty)
                    return true;
                else
                {
                    foreach (var item in FileService.OpenedFiles)
                    {
                        if (item.IsDirty)
                            return true;
                    }
                    return false;
                }
            }
        }

        public void ActiveWindow()
        {            
            // Queued, and it does nothing while there is no main window.
            WorkbenchSingleton.SafeThreadAsyncCall(ActiveWindowInternal);
        }

        private void ActiveWindowInternal()
        {
            if (WorkbenchSingleton.MainWindow != null)
            {
                WorkbenchSingleton.MainWindow.Activate();
            }
        }
        #endregion
    }
}
