// Stand-in for the host's UIControlledApplication: the UI application as an add-in sees it at
// start-up; events, ribbon and application are those of the one UIApplication.
using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public partial class UIControlledApplication
    {
        private readonly UIApplication m_uiapp;

        internal UIControlledApplication(UIApplication uiapp)
        {
            m_uiapp = uiapp;
            ControlledApplication = new ControlledApplication(uiapp.Application);
        }

        public ControlledApplication ControlledApplication { get; }
        /// <summary>
        /// Zero here, as in this stub's UIApplication, unlike Revit, which gives the main window's
        /// handle.
        /// </summary>
        public IntPtr MainWindowHandle => m_uiapp.MainWindowHandle;
        internal UIApplication UIApplication => m_uiapp;

        public event EventHandler<IdlingEventArgs> Idling { add => m_uiapp.Idling += value; remove => m_uiapp.Idling -= value; }
        public event EventHandler<ViewActivatingEventArgs> ViewActivating { add => m_uiapp.ViewActivating += value; remove => m_uiapp.ViewActivating -= value; }
        public event EventHandler<ViewActivatedEventArgs> ViewActivated { add => m_uiapp.ViewActivated += value; remove => m_uiapp.ViewActivated -= value; }
        public event EventHandler<ApplicationClosingEventArgs> ApplicationClosing { add => m_uiapp.ApplicationClosing += value; remove => m_uiapp.ApplicationClosing -= value; }

        public event EventHandler<ThemeChangedEventArgs> ThemeChanged { add => m_uiapp.ThemeChanged += value; remove => m_uiapp.ThemeChanged -= value; }
        public event EventHandler<DockableFrameFocusChangedEventArgs> DockableFrameFocusChanged { add => m_uiapp.DockableFrameFocusChanged += value; remove => m_uiapp.DockableFrameFocusChanged -= value; }

        public Autodesk.Revit.DB.AddInId ActiveAddInId { get; internal set; }

        /// <summary>The UI application behind this one.</summary>
        public UIApplication getUIApplication() => m_uiapp;

        public AddInCommandBinding CreateAddInCommandBinding(RevitCommandId revitCommandId) => m_uiapp.CreateAddInCommandBinding(revitCommandId);

        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider) => m_uiapp.RegisterDockablePane(id, title, provider);

        public void CreateRibbonTab(string tabName) => m_uiapp.CreateRibbonTab(tabName);
        public RibbonPanel CreateRibbonPanel(string panelName) => m_uiapp.CreateRibbonPanel(panelName);
        public RibbonPanel CreateRibbonPanel(string tabName, string panelName) => m_uiapp.CreateRibbonPanel(tabName, panelName);
        public List<RibbonPanel> GetRibbonPanels() => m_uiapp.GetRibbonPanels();
        public List<RibbonPanel> GetRibbonPanels(string tabName) => m_uiapp.GetRibbonPanels(tabName);
    }
}
