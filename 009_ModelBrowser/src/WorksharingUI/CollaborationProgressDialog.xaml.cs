/*
 * Shows progress while a document is saved as a cloud model, using one shared dialog instance.
 * Callers must first call SetEventParams, and usually SetOwnerWindowHandle, because the
 * constructor reads those static fields and immediately raises an external event through
 * ExternalEventMgr. RaiseCollaborationEvents branches on whether the document is already
 * workshared and raises either a direct save task or a worksharing-and-worksets task. Closing the
 * dialog or clicking Continue drops the registered events, re-enables the owner window, hides the
 * dialog and clears the instance. The next Instance access therefore builds a new dialog and
 * raises a new event.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Autodesk.Revit.DB;
using ModelBrowser.ExternalEvents;
using ModelBrowser.WorksharingUI.Utils;

namespace ModelBrowser.WorksharingUI
{
    using System.Diagnostics.CodeAnalysis;
    using Autodesk.Revit.DB.Collaborate.Interface;
    using System.ComponentModel;
    using Color = System.Windows.Media.Color;
    using Visibility = System.Windows.Visibility;


    /// <summary>
    /// CollaborationProgressDialog.xaml 的交互逻辑
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
    public partial class CollaborationProgressDialog : Autodesk.UI.Windows.ChildWindow
    {
        //Data Members
        private ExternalEventMgr m_externalEventMgr = null;
        private static CollaborationProgressDialog m_instance = null;
        private static Document m_doc = null;
        private static string m_projName = null;
        private static IProject m_projInt = null;
        private static IntPtr m_ownerWindowHandle;
        private static bool m_originalDocWorkSharingEnabled = false;
        private static bool m_isCollaborationWorkflow = true;

        //Properties and private Field
        public bool ErrorHappened = false;

        /// <summary>
        /// Private constructor; the parameters are set beforehand through SetEventParams.
        /// </summary>
        private CollaborationProgressDialog()
        {
            InitializeComponent();
            // Hides the workshare step when no worksharing step is needed. With the workflow flag
            // true and the document not workshared, the value is false and the panel stays
            // visible. In every other combination it is true, either through
            // IsSingleUserCloudModel or through the workshared snapshot.
            bool isSingleUserCloudModel = IsSingleUserCloudModel || m_originalDocWorkSharingEnabled;
            if (isSingleUserCloudModel)
            {
                this.UploadingModelPanel.Margin = this.WorksharePanel.Margin;
                this.WorksharePanel.Visibility = Visibility.Collapsed;
            }

            if (IsSingleUserCloudModel)
                this.HelpHyperLinkRun.Text = Properties.Resources.String_Revit_WhatIsCloudModel;


            Name = "CollaborationProgressDialog";
            m_externalEventMgr = new ExternalEventMgr();
            // Raising the event here means the first Instance access after SetEventParams starts
            // the work.
            RaiseCollaborationEvents();
        }

        public static bool IsSingleUserCloudModel 
        {
            // True only when the save is not a workshared one and the document was not workshared
            // when SetEventParams ran.
            get { return !m_isCollaborationWorkflow && !m_originalDocWorkSharingEnabled; }
        }

        public static CollaborationProgressDialog Instance
        {
            get
            {
                // Created lazily. The close handlers set the field back to null, so a later access
                // creates a new dialog and raises events again.
                if (m_instance == null)
                {
                    m_instance = new CollaborationProgressDialog();
                }
                return m_instance;
            }
        }

        public void UpdateStatusTextColor(bool onlyUpdateStatus1)
        {
            // Writes through Instance rather than this, so it targets whichever dialog is current.
            // The string is parsed as an ARGB hex color.
            Instance.Status1.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF003296"));
            if (!onlyUpdateStatus1)
                Instance.Status2.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF003296"));
        }

        private void CollaborationProgressDialog_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;

            // Clears the WS_SYSMENU bit from the window style, which removes the title-bar system
            // menu and close box.
            NativeMethods.SetWindowLong(hwnd, NativeMethods.GWL_STYLE,
                NativeMethods.GetWindowLong(hwnd, NativeMethods.GWL_STYLE) & ~NativeMethods.WS_SYSMENU);
        }

        private void CollaborationProgressDialog_Closing(object sender, CancelEventArgs e)
        {
            // Removes the registered external events before the window goes away.
            DisableEvents();
            // Calls the Win32 EnableWindow with true to restore input to the owner window.
            NativeMethods.EnableWindow(m_ownerWindowHandle, true);
            m_instance.Hide();
            m_instance = null;
            // The close is cancelled and the window is only hidden. The instance field is already
            // null, so the next access builds a fresh dialog.
            e.Cancel = true;
        }

        private void CollaborationProgressDialog_ContinueButtonClicked(object sender, RoutedEventArgs e)
        {
            DisableEvents();
            NativeMethods.EnableWindow(m_ownerWindowHandle, true);
            m_instance.Hide();
            m_instance = null;
        }

        protected override bool OnContextHelp()
        {
            Autodesk.Revit.UI.ContextualHelp help;
            // On error, the help link depends on the workflow: single-user cloud saves get their
            // own troubleshooting page. Without an error, the invite-users help opens.
            if (ErrorHappened)
            {
                if(IsSingleUserCloudModel)
                    help = new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, Properties.Resources.String_SingleUserTroubleShootingResourceId);
                else
                    help = new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, CollaborateUIRes.TroubleShootingHelpResourceId);
            }
            else
            {
                help = new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, Properties.Resources.String_InviteUsersHelp);
            }
            help.Launch();
            return true;
        }

        //===========================Public APIs=========================
        public static void SetEventParams(Document doc, string modelName, IProject project, bool savingAsWorksharedCloudModel)
        {
            m_doc = doc;
            m_projName = modelName;
            m_projInt = project;
            // A snapshot taken here drives the constructor's layout, while
            // RaiseCollaborationEvents reads m_doc.IsWorkshared live.
            m_originalDocWorkSharingEnabled = m_doc.IsWorkshared;
            m_isCollaborationWorkflow = savingAsWorksharedCloudModel;
        }
        public static void SetOwnerWindowHandle(IntPtr ownerWindowHandle)
        {
            m_ownerWindowHandle = ownerWindowHandle;
        }

        public ExternalEventMgr ExternalEventMgr
        {
            get { return m_externalEventMgr; }
        }
        public void DisableEvents()
        {
            ExternalEventMgr.RemoveAllEvents();
        }

        //===========================Helper Functions=========================
        private void RaiseCollaborationEvents()
        {
            // The handler receives these values by position: document, model name, project,
            // workflow flag.
            object[] eventParams = new object[4] { m_doc, m_projName, m_projInt, m_isCollaborationWorkflow };
            // Scenario 1: The document is already workshared, so we are here to Save as workshared Cloud Model.
            if (m_doc.IsWorkshared)
            {
                this.UploadingModelPanel.Margin = this.WorksharePanel.Margin;
                // Shrinks the window by the removed panel's height so no blank gap remains.
                this.Height = this.Height - this.WorksharePanel.Height;
                this.ProgressPanel.Children.Remove(this.WorksharePanel);
                ((Storyboard)this.Resources["Setup"]).Begin();
                this.UploadingModelPanel.Visibility = Visibility.Visible;
                ((Storyboard)this.Resources["Spin_Cloud"]).Begin();
                m_externalEventMgr.Raise(ExternalEventTaskType.SaveProjectToA360, eventParams);
            }
            // Scenario 2: The document is Local, so we raise one external event that starts worksharing and creates worksets.
            else
            {
                ((Storyboard)this.Resources["Setup"]).Begin();
                ((Storyboard)this.Resources["Spin_Workshare"]).Begin();
                // A single task both enables worksharing and creates the worksets.
                m_externalEventMgr.Raise(ExternalEventTaskType.StartWorksharingAndCreateWorksets, eventParams);
            }
        }
    }
}
