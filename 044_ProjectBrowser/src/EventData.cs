/*
 * Connects Revit events to a web page shown in a WebBrowserControl. DocumentEventObserver listens
 * to view, focus, document and browser-data events. It builds JSON item lists and tree status
 * through ProjectBrowserDataProvider and passes them to the singleton EventDispatcher, which
 * forwards the same parameter array to every registered observer. DataTransmitter turns that array
 * into an EventData JSON message, posts it to the page and caches the latest item and status JSON.
 * In the other direction, the page calls DataTransmitter's public methods as a host object. These
 * methods run provider calls on the browser's dispatcher thread or post WM_COMMAND messages to the
 * Revit main window. Nothing is forwarded until SetBrowser has been called.
 */
using Autodesk.UI.Windows.WebOnDesktop.Controls;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using UIFrameworkServices;
using Autodesk.UI.Windows;
using System.Runtime.InteropServices;
using CEFRevitUtils;

namespace ProjectBrowser
{
    /// <summary>
    /// Message posted to the page. Only the field that matches EventType is filled; the others keep
    /// their defaults of false or 0.
    /// </summary>
    public class EventData
    {
        [JsonProperty("EventType")]
        public string EventType
        {
            get; set;
        }
        [JsonProperty("IsViewChange")]
        public bool IsViewChange
        {
            get; set;
        }
        [JsonProperty("IsFocus")]
        public bool IsFocus
        {
            get; set;
        }
        [JsonProperty("Theme")]
        public int Theme
        {
            get; set;
        }

    }


    /// <summary>
    /// COM-visible with a dual interface so its public members can be called once the frame
    /// registers it as the "DataTransmitter" host object.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DataTransmitter : IEventObserver
    {
        /// <summary>
        /// Command identifiers sent as the wParam of WM_COMMAND to the main window, which decides
        /// what each one does.
        /// </summary>
        public static int ID_PROJECTBROWSER_CONTEXT_MENU_POP = 56543;
        private static int ID_COPY = 57634;
        private static int ID_PASTE = 33529;
        private static int ID_DELETE = 33246;
        private static int ID_UNDO = 57643;
        private static int ID_REDO = 57644;
        private static int ID_RENAME = 33247;

        /// <summary>
        /// Standard Win32 WM_COMMAND message code.
        /// </summary>
        private const uint WM_COMMAND = 0x0111;

        /// <summary>
        /// Filled only by HandleEvent and returned by getAllTreeItemData and getTreeStatusData.
        /// They stay empty until the first dataChanged or statusChanged event.
        /// </summary>
        private string m_BrowseritemDataCache = "";
        private string m_BrowserTreeStatusCache = "";
        /// <summary>
        /// A new Guid per instance, so two transmitters are never merged by
        /// EventDispatcher.AddObserver.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();
       

        /// <summary>
        /// PostMessage queues the command without waiting for it. Because the call goes through
        /// HandleOnMainThread, nothing is posted while no browser is set.
        /// </summary>
        private void PostMessageToMainWindow(int iCmd)
        {
            HandleOnMainThread(() =>
            {
                Autodesk.UI.Windows.Win32Api.PostMessage(Application.UIApp.getUIApplication().MainWindowHandle, WM_COMMAND, new IntPtr(iCmd), IntPtr.Zero);
            });
        }

        /// <summary>
        /// The key is lowercased first, so "F2" and "f2" match. Copy, paste, undo and redo need
        /// ctrl; contextmenu, delete and f2 act either way; any other key is ignored. For example,
        /// ("V", true) becomes "v" and posts ID_PASTE, while ("v", false) does nothing.
        /// </summary>
        public  void HandleShortCut(string key, bool ctrlPressed)
        {
            string keyinfo = key.ToLower();
            switch (keyinfo)
            {
                case "contextmenu":
                {
                    PostMessageToMainWindow(ID_PROJECTBROWSER_CONTEXT_MENU_POP);
                }
                    break;
                case "c":
                {
                    if (ctrlPressed)
                    {
                        PostMessageToMainWindow(ID_COPY);
                    }
                }
                    break;
                case "v":
                    {
                        if (ctrlPressed)
                        {
                            PostMessageToMainWindow(ID_PASTE);
                        }
                    }
                    break;
                case "z":
                    {
                        if (ctrlPressed)
                        {
                            PostMessageToMainWindow(ID_UNDO);
                        }
                    }
                    break;
                case "y":
                    {
                        if (ctrlPressed)
                        {
                            PostMessageToMainWindow(ID_REDO);
                        }
                    }
                    break;
                case "delete":
                    {
                        PostMessageToMainWindow(ID_DELETE);
                    }
                    break;
                case "f2":
                    {
                        PostMessageToMainWindow(ID_RENAME);
                    }
                    break;
            }
        }

        /// <summary>
        /// Must run before events or page calls can have an effect, because both HandleEvent and
        /// HandleOnMainThread return early while the browser is null.
        /// </summary>
        public void SetBrowser(WebBrowserControl browser)
        {
            m_browser = browser;
        }

        private WebBrowserControl m_browser;

        /// <summary>
        /// The item and status JSON only update the caches and are not placed in the posted
        /// message. For example, ("ProjectBrowserChanged", itemsJson, statusJson, true) stores both
        /// strings and posts
        /// {"EventType":"ProjectBrowserChanged","IsViewChange":true,"IsFocus":false,"Theme":0}.
        /// </summary>
        public void HandleEvent(params object[] parameters)
        {
            if (parameters.GetLength(0) == 0)
            {
                return;
            }

            if (m_browser == null)
            {
                return;
            }

            EventData eventData = new EventData();
            eventData.EventType = parameters[0].ToString();

            // A dataChanged event with any other parameter count leaves the caches as they are but
            // still posts its EventType.
            if (parameters[0].ToString() == EventConstants.dataChanged && parameters.GetLength(0) == 4)
            {
                m_BrowseritemDataCache = parameters[1].ToString();
                m_BrowserTreeStatusCache = parameters[2].ToString();
                eventData.IsViewChange = Convert.ToBoolean(parameters[3]);
            }
            
            // This chain is separate from the dataChanged check above. Because of that, a
            // dataChanged event still falls through these tests and matches none of them.
            if (parameters[0].ToString() == EventConstants.focusChanged)
            {
                eventData.IsFocus = Convert.ToBoolean(parameters[1]);
            }
            else if (parameters[0].ToString() == EventConstants.themeChanged)
            {
                // The dispatched theme is the UITheme enum value, converted through IConvertible
                // to the same number that getCurrentTheme returns.
                eventData.Theme = Convert.ToInt16(parameters[1]);
            }
            else if (parameters[0].ToString() == EventConstants.statusChanged && parameters.GetLength(0) == 2)
            {
                // A two-parameter statusChanged event refreshes only the status cache; the item
                // cache keeps its last value.
                m_BrowserTreeStatusCache = parameters[1].ToString();
            }
            var cefEventData = JsonConvert.SerializeObject(eventData);
            m_browser.PostWebMessage(cefEventData);

        }

        public string getAllTreeItemData()
        {
            return m_BrowseritemDataCache;
        }

        public string getTreeStatusData()
        {
            return m_BrowserTreeStatusCache;
        }

        /// <summary>
        /// Dispatcher.Invoke is synchronous, so the caller waits until the action has run on the
        /// browser's UI thread. Without a browser the action is silently dropped.
        /// </summary>
        private void HandleOnMainThread(Action action)
        {
            if (m_browser != null)
            {
                m_browser.Dispatcher.Invoke(DispatcherPriority.Normal, action);
            }
        }

        public void setJavaScriptCallback(object o)
        {
        
        }

        public void handleDropItem(int dropItemIndex)
        {
            HandleOnMainThread(() =>
            {
                ProjectBrowserDataProvider.DropTreeItem(dropItemIndex);
            });

        }

        public void handleBeginDragItem()
        {
            HandleOnMainThread(() =>
            {
                ProjectBrowserDataProvider.BeginDragTreeItem();
            });
        }

        public bool isValidDocument(Document document)
        {
            return document != null && document.IsValidObject;
        }

        /// <summary>
        /// Returns null when Revit has no active UI document. isValidDocument treats that as
        /// invalid, so the callers below skip their provider call.
        /// </summary>
        public Document getDocument()
        {
            UIDocument uiDoc = Application.UIApp.getUIApplication().ActiveUIDocument;
            if (uiDoc == null)
            {
                return null;
            }
           return uiDoc.Document;
        }

        /// <summary>
        /// The document is read on the calling thread, and its validity is checked when the
        /// marshaled action actually runs.
        /// </summary>
        public void onDoubleClick(int index)
        {
            var document = getDocument();
            HandleOnMainThread(() =>
            {
                if (isValidDocument(document))
                {
                    ProjectBrowserDataProvider.OnDoubleClick(document, index);
                }
            });
            
        }

        /// <summary>
        /// Renames only when the user's double-click options enable rename on a slow double click
        /// in the project browser.
        /// </summary>
        public void rename()
        {
            DoubleClickOptions op = DoubleClickOptions.GetDoubleClickOptions();
            if (op.GetRenameOnSlowDoubleClickInProjectBrowser())
            {
                HandleOnMainThread(() =>
                {
                    ProjectBrowserDataProvider.Rename();
                }
                );
               
            }
        }

        /// <summary>
        /// A null label is ignored, as is an invalid document.
        /// </summary>
        public void endLabelEdit(int index, string newLabel)
        {
            var document = getDocument();
            HandleOnMainThread(() =>
            {
                if (isValidDocument(document) && newLabel != null)
                {
                    ProjectBrowserDataProvider.EndLabelEdit(document, index, newLabel);
                }
            });

        }

        /// <summary>
        /// The JSON array is parsed on the calling thread before marshaling. For example, "[3,7]"
        /// gives the list {3, 7}, and malformed text throws from JsonConvert here.
        /// </summary>
        public void selectBrowserItems(string selectedItems)
        {
            IList<int> itemIndexs = JsonConvert.DeserializeObject<IList<int>>(selectedItems);
            HandleOnMainThread(() =>
            {
                ProjectBrowserDataProvider.SelectBrowserItems(itemIndexs);
            }
            );

        }

        /// <summary>
        /// Parses the index list the same way as selectBrowserItems. The expand flag decides
        /// whether ExpandOrCollapse expands or collapses the listed items.
        /// </summary>
        public void expandOrCollapse(string expandIndexs, bool expand)
        {
            IList<int> indexs = JsonConvert.DeserializeObject<IList<int>>(expandIndexs);
            var document = getDocument();
            HandleOnMainThread(() =>
            {
                if (isValidDocument(document))
                {
                    ProjectBrowserDataProvider.ExpandOrCollapse(document, indexs, expand);
                }
            });   
        }

        /// <summary>
        /// When the debug-tools mode is set (the same flag that enables dev tools in the frame), no
        /// Revit context menu is created.
        /// </summary>
        public void onContextMenu(bool isInSearchMode)
        {
            if (Autodesk.Revit.ApplicationServices.Application.IsDebugModeSet("EnableDebugToolsInWebBrowserControl"))
            {
                return;
            }
            var document = getDocument();
            HandleOnMainThread(() =>
            {
                if (isValidDocument(document))
                {
                    ProjectBrowserDataProvider.CreateContextMenu(document, isInSearchMode);
                }
            });
        }

        public void setFirstVisibleItemIndex(int index)
        {
            var document = getDocument();
            HandleOnMainThread(() =>
            {
                if (isValidDocument(document))
                {
                    ProjectBrowserDataProvider.SetFirstVisibleItemIndex(document, index);
                }
            });
        }

        /// <summary>
        /// Passed straight to analytics, which ignores null strings and calls made before the
        /// application is set.
        /// </summary>
        public void collectSearchData(string searchString)
        {
            ProjectBrowserAdpAnalytics.Instance.CollectSearchData(searchString);
        }

        /// <summary>
        /// Only Revit's ApplicationException falls back to UITheme.System; any other exception
        /// propagates to the caller. The enum is returned as its integer value.
        /// </summary>
        public int getCurrentTheme()
        {
            // Default is system theme
            UITheme currentTheme = UITheme.System;
            try
            {
                currentTheme = UIThemeManager.CurrentTheme;
            }
            catch (Autodesk.Revit.Exceptions.ApplicationException exp)
            {
                JournalService.outputComment("Failed to GetCurrentTheme: " + exp.Message);
            }
            return (int)currentTheme;
        }

        public string getLanguage()
        {
            return Application.Language;
        }


    }

    /// <summary>
    /// Event names sent as the first dispatch parameter; DataTransmitter.HandleEvent compares
    /// against these strings.
    /// </summary>
    public static class EventConstants
    {
        public static string themeChanged = "ThemeChanged";
        public static string dataChanged = "ProjectBrowserChanged";
        public static string focusChanged = "FocusChanged";
        public static string docSavedAs = "DocSavedAs";
        public static string statusChanged = "StatusChanged";
    }

    /// <summary>
    /// Translates Revit events into EventDispatcher calls and gates each one on the add-in browser
    /// being enabled.
    /// </summary>
    public sealed class DocumentEventObserver
    {
        /// <summary>
        /// Null-conditional calls below tolerate a null dispatcher. Application always passes
        /// EventDispatcher.Instance.
        /// </summary>
        private readonly IEventDispatcher eventDispatcher;

        public DocumentEventObserver(IEventDispatcher eventDispatcher)
        {
            this.eventDispatcher = eventDispatcher;
        }

        /// <summary>
        /// Subscribes five handlers. UnRegisterEventHandlers removes the same five and needs the
        /// same application to detach them.
        /// </summary>
        public void RegisterEventHandlers(UIControlledApplication uiApplication)
        {
            if (uiApplication != null)
            {
                uiApplication.ViewActivated += ViewActivated;
                uiApplication.DockableFrameFocusChanged += DockableFrameFocusChanged;
            }

            ControlledApplication app = uiApplication.ControlledApplication;
          
            if (app != null)
            {
                app.DocumentChanged += DocumentChanged;
                app.DocumentSavedAs += DocumentSavedAs;
                app.ProjectBrowserDataChanged += ProjectBrowserDataChanged;
            }
        }

        public void UnRegisterEventHandlers(UIControlledApplication uiApplication)
        {
            if (uiApplication != null)
            {
                uiApplication.ViewActivated -= ViewActivated;
                uiApplication.DockableFrameFocusChanged -= DockableFrameFocusChanged;
            }

            ControlledApplication app = uiApplication.ControlledApplication;

            if (app != null)
            {
                app.DocumentChanged -= DocumentChanged;
                app.DocumentSavedAs -= DocumentSavedAs;
                app.ProjectBrowserDataChanged -= ProjectBrowserDataChanged;
            }
        }

        /// <summary>
        /// The loop starts at index 1, so the provider's first item is never sent. For example, 5
        /// infos produce a JSON array of 4 TreeItemData objects. Each entry copies the index,
        /// parent index and per-document image and edit state.
        /// </summary>
        private string GetAllBrowserItemData(Document document)
        {
            var itemInfos =  ProjectBrowserDataProvider.GetAllBrowserItems(document);
            List<TreeItemData> allItemData = new List<TreeItemData>();
            for (int i = 1; i < itemInfos.Count; i++)
            {
                var itemData = new TreeItemData();
                itemData.TreeItemTitle = itemInfos[i].GetName();
                itemData.TreeItemId = itemInfos[i].GetIndex();
                itemData.TreeItemType = itemInfos[i].GetItemType();
                itemData.ParentOrOtherData = itemInfos[i].GetParentIndex();
                itemData.StateImageIdx = itemInfos[i].GetStateImgIndex(document);
                itemData.TypeForImage = itemInfos[i].GetTypeForImage(document);
                itemData.CanExpandByDoubleClick = itemInfos[i].CanExpandByDoubleClick();
                itemData.isEdited = itemInfos[i].IsEdited(document);
                allItemData.Add(itemData);
            }
            return JsonConvert.SerializeObject(allItemData);
        }
        /// <summary>
        /// FirstVisibleIndex is -1 when no scroll is wanted. ShouldScroll is not assigned here, so
        /// it serializes as false.
        /// </summary>
        private string GetBrowserItemTreeStatus(Document document, bool shouldScroll)
        {
            var treeStatusInfo = new TreeStatus();

            treeStatusInfo.selections = new List<int>(ProjectBrowserDataProvider.GetAllSelectedItemsIndex(document));
            treeStatusInfo.ActiveItems = new List<int>(ProjectBrowserDataProvider.GetAllActiveItemsIndex(document));
            treeStatusInfo.ExpandedItems = new List<int>(ProjectBrowserDataProvider.GetAllExpandedItemsIndex(document));

            // Looks up the first visible item only when a scroll is wanted.
            treeStatusInfo.FirstVisibleIndex = shouldScroll ? ProjectBrowserDataProvider.GetFirstVisibleItemIndex(document) : -1;

            return JsonConvert.SerializeObject(treeStatusInfo);
        }

        /// <summary>
        /// Three gates apply in order: the add-in browser must be enabled; a refresh must be due
        /// unless isViewDocChange forces one; and UpdateBrowserData must report success. The four
        /// dispatched parameters match the four-parameter dataChanged branch in
        /// DataTransmitter.HandleEvent.
        /// </summary>
        private void getBrowserDataToDispatch(Document doc, bool shouldScroll, bool isViewDocChange)
        {
            if (!ProjectBrowserDataProvider.IsAddinPBEnable())
            {
                return;
            }
            if (!ProjectBrowserDataProvider.ShouldRefreshProjectBrowser() && !isViewDocChange)
            {
                return;
            }
            if (ProjectBrowserDataProvider.UpdateBrowserData(doc))
            {
                eventDispatcher?.DispatchEvent(EventConstants.dataChanged, GetAllBrowserItemData(doc), GetBrowserItemTreeStatus(doc, shouldScroll), isViewDocChange);
            }
        }

        /// <summary>
        /// Reloads the tree only when the active view moves to another document, including the
        /// first view when the previous view is null. Switching views within one document sends
        /// nothing from here.
        /// </summary>
        private void ViewActivated(object sender, ViewActivatedEventArgs e)
        {
            if (!ProjectBrowserDataProvider.IsAddinPBEnable())
            {
                return;
            }
            var currentView = e.CurrentActiveView;
            if (currentView == null)
            {
                return;
            }
            var previousView = e.PreviousActiveView;
            var previousDocument = previousView == null ? null : previousView.Document;
            if (!currentView.Document.Equals(previousDocument))
            {
                // Passes true for both flags, so the refresh bypasses the
                // ShouldRefreshProjectBrowser gate and asks for the first visible index.
                getBrowserDataToDispatch(currentView.Document, true, true);
            }
        }

        private void DockableFrameFocusChanged(object sender, DockableFrameFocusChangedEventArgs e)
        {
            if (!ProjectBrowserDataProvider.IsAddinPBEnable())
            {
                return;
            }
            // FocusGained becomes parameters[1], which DataTransmitter reads into IsFocus.
            eventDispatcher?.DispatchEvent(EventConstants.focusChanged, e.FocusGained);
        }

        /// <summary>
        /// Uses the active UI document rather than the event's document, and skips the work when
        /// the provider reports its data as clean.
        /// </summary>
        private void DocumentChanged(object sender, DocumentChangedEventArgs e)
        {
            if (!ProjectBrowserDataProvider.IsAddinPBEnable())
            {
                return;
            }
            var document = Application.UIApp.getUIApplication().ActiveUIDocument.Document;
            if (ProjectBrowserDataProvider.IsBrowserDataClean(document))
            {
                return;
            }
            // Neither scrolling nor a forced refresh is requested, so ShouldRefreshProjectBrowser
            // still decides.
            getBrowserDataToDispatch(document, false, false);
        }

        private void DocumentSavedAs(object sender, DocumentSavedAsEventArgs e)
        {
            if (!ProjectBrowserDataProvider.IsAddinPBEnable())
            {
                return;
            }
            // Sends only the event name, so the page receives an EventData whose other fields are
            // at their defaults.
            eventDispatcher?.DispatchEvent(EventConstants.docSavedAs);
        }

        /// <summary>
        /// Dirty provider data is updated first. e.IsStatusChanged then picks between a full
        /// dataChanged message with IsViewChange false and a statusChanged message that carries
        /// only the tree status JSON.
        /// </summary>
        private void ProjectBrowserDataChanged(object sender, ProjectBrowserDataChangedEventArgs e)
        {
            if (!ProjectBrowserDataProvider.IsAddinPBEnable())
            {
                return;
            }
            if (!ProjectBrowserDataProvider.ShouldRefreshProjectBrowser())
            {
                return;
            }
            var document = Application.UIApp.getUIApplication().ActiveUIDocument.Document;
            if (!ProjectBrowserDataProvider.IsBrowserDataClean(document))
            {
                ProjectBrowserDataProvider.UpdateBrowserData(document);
            }

            if (!e.IsStatusChanged)
            {
                eventDispatcher?.DispatchEvent(EventConstants.dataChanged, GetAllBrowserItemData(document), GetBrowserItemTreeStatus(document, e.ShouldScroll), false);
            }
            else
            {
                eventDispatcher?.DispatchEvent(EventConstants.statusChanged, GetBrowserItemTreeStatus(document, e.ShouldScroll));
            }
        }
    }

    /// <summary>
    /// Process-wide singleton; the private constructor leaves Instance as the only dispatcher.
    /// </summary>
    public sealed class EventDispatcher : IEventDispatcher
    {
        public static EventDispatcher Instance { get; } = new EventDispatcher();

        private readonly List<IEventObserver> eventObservers = new List<IEventObserver>();

        private EventDispatcher()
        {
        }

        /// <summary>
        /// Adding an observer whose Id is already listed does nothing.
        /// </summary>
        public void AddObserver(IEventObserver observer)
        {
            if (!eventObservers.Exists(item => item.Id == observer.Id))
            {
                eventObservers.Add(observer);
            }
        }

        /// <summary>
        /// Removes every entry that has the given observer's Id.
        /// </summary>
        public void RemoveObserver(IEventObserver observer)
        {
            eventObservers.RemoveAll(item => item.Id == observer.Id);
        }

        /// <summary>
        /// Calls observers synchronously on the raising thread, in the order they were added,
        /// skipping null entries. An exception from one observer stops the remaining ones.
        /// </summary>
        public void DispatchEvent(params object[] parameters)
        {
            foreach (var observer in this.eventObservers)
            {
                if (observer != null)
                {
                    observer.HandleEvent(parameters);
                }
            }
        }
    }
}
