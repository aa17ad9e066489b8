/*
 * Drives the joint design page of a steel connection dialog. It finds the Advance Steel connection
 * object behind the dialog's Revit connection through the document's external link, fills the
 * design module list, shows the check status and the short report, and hosts a native simple
 * torsor page. User actions (module change, presize, check, detailed torsors toggle) are not
 * applied directly; each is sent as a change request through the parent dialog's handler. The
 * results come back through the IJointUINotifications methods, which refresh the buttons, status,
 * report and hosted page. The generic SelectionFilter lets Revit picking accept only elements of a
 * given type.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;
using Autodesk.SteelConnectionsDB;
using System.IO;
using System.Windows.Interop;
using Autodesk.AdvanceSteel.StructuralAnalysis;
using Autodesk.AdvanceSteel.CADAccess;
using System.Windows.Media;
using Autodesk.Advance.Steel.ConnectionCenter;

namespace Autodesk.SteelConnectionsUI
{
    /// <summary>
    /// Interaction logic for JointDesignPage.xaml
    /// </summary>
    public partial class JointDesignPage : UserControl, IControlHost, IDisposable, IJointUINotifications
    {
        private const int WM_USER = 0x0400;
        /// <summary>
        /// Message ids that ControlMsgFilter reacts to among the messages hooked from the simple
        /// torsor page host.
        /// </summary>
        private const int WM_USE_AUTOMATIC_VALS = 0x0901;
        private const int WM_USE_DETAIL_TORSORS = 0x0902;

        /// <summary>
        /// Maps the names shown in cbDesignModules (keys) to internal module names (values), as
        /// filled by GetAvailableDesignModules. The value is what gets compared with
        /// NSAModuleInternalName and what is sent in module change requests.
        /// </summary>
        private Dictionary<string, string> _designModulesMap;
        /// <summary>
        /// Key of _designModulesMap for the selected module; the exact key "AISC" is what enables
        /// Presize.
        /// </summary>
        private string _currentModule;
        /// <summary>
        /// Paths of the last short and full reports, read from the joint in FillItems and replaced
        /// by the notification callbacks.
        /// </summary>
        private string _shortReportFileName;
        private string _reportFileName;
        private Document _doc;
        private JointDialog _parentDialog;
        /// <summary>
        /// Node data from the analyser results; passed to MemorySMJoint and to the presize and
        /// check requests. Stays the empty list if reading the results throws in the constructor.
        /// </summary>
        private List<NodeData> _nodesData = new List<NodeData>();
        /// <summary>
        /// Host of the last native page returned by GetConnectionDesignPages; replaced and disposed
        /// each time AddSimpleTorsorPage runs.
        /// </summary>
        private WPFControlHost _simpleTorsorPage;
        /// <summary>
        /// Created on first use by whichever method needs it first; later calls only retarget it by
        /// assigning Joint, so one instance serves the whole life of the page.
        /// </summary>
        private MemorySMJoint _memSMJoint;
        /// <summary>
        /// True only while the constructor runs. Event handlers return early while it is set, so
        /// setting SelectedItem, IsChecked and the like during setup sends no requests to the
        /// handler.
        /// </summary>
        private bool _isDuringInitDialog;
        private bool disposedValue;

        #region IControlHost Members

        public UIElement UIElement
        {
            get
            {
                return this;
            }
        }

        #endregion

        /// <summary>
        /// The order of calls matters. Nodes data is read before AddSimpleTorsorPage because
        /// MemorySMJoint is built with it. FillItems sets the report paths before UpdateShortReport
        /// reads them. The page registers itself with ChangesFromRvt only at the end, once every
        /// control is filled.
        /// </summary>
        public JointDesignPage(Document doc, JointDialog parent)
        {
            _isDuringInitDialog = true;
            InitializeComponent();
            _doc = doc;
            _parentDialog = parent;

            // Any failure while building results access or reading nodes is swallowed, so the page
            // still opens, with the empty node list from the field initializer.
            try
            {
                Utils.BuildResultsAccess(SteelConnection.Analyser, doc);
                _nodesData = Utils.GetNodesData(SteelConnection.Analyser, _parentDialog.Handler.Connection);
            }
            catch (Exception)
            {
            }

            FillItems();
            ReadPrompts();
            AddSimpleTorsorPage();
            UpdateStatus();
            UpdateShortReport();
            _isDuringInitDialog = false;
            ChangesFromRvt.CodeCheckUI = this;
        }

        private void ReadPrompts()
        {
            // Prompts are read by number. Ampersands are turned into underscores because WPF marks
            // access keys with an underscore.
            cbUseDetailedTorsors.Content = HelperMethods.ReadUPS_PRP(203).Replace("&", "_");
            btnTorsors.Content = HelperMethods.ReadUPS_PRP(199).Replace("&", "_");
            btnCheck.Content = HelperMethods.ReadUPS_PRP(208).Replace("&", "_");
            btnPresize.Content = HelperMethods.ReadUPS_PRP(154).Replace("&", "_");
            btnReport.Content = HelperMethods.ReadUPS_PRP(195).Replace("&", "_");
            // Trailing dots are trimmed before "..." is appended, so the label ends with exactly
            // three dots whether or not the prompt already had some.
            btnSettings.Content = HelperMethods.ReadUPS_PRP(207).Replace("&", "_").TrimEnd('.') + "...";

            gbHypothesises.Header = HelperMethods.ReadUPS_PRP(197);
            tbStatus.Text = HelperMethods.ReadUPS_PRP(152);
            tbNSAModule.Text = HelperMethods.ReadUPS_PRP(120634);
            gbCalcOptions.Header = HelperMethods.ReadUPS_PRP(205);
        }

        /// <summary>
        /// Resolves the connection object from the external handle of the dialog's connection and
        /// asks it for its design pages. Every page except the last is destroyed, and the last one
        /// is wrapped and shown. It runs at construction, after Settings, and after module and
        /// torsor notifications, rebuilding the hosted page each time.
        /// </summary>
        private void AddSimpleTorsorPage()
        {
            SteelAttDocument saObj = SteelModelManager.Instance.GetAttachments(_doc);
            if (saObj != null)
            {
                using (var t = new FabricationTransaction(_doc, true, "get AS connection info"))
                {
                    RvtExtLink revitLink = saObj.RevitLink;
                    string fHandle = revitLink.GetExtHandle(_parentDialog.Handler.Connection.Id);
                    if (!string.IsNullOrEmpty(fHandle))
                    {
                        FilerObject conn = Autodesk.AdvanceSteel.CADAccess.FilerObject.GetFilerObjectByHandle(fHandle);
                        if (null != conn as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject)
                        {
                            if (_memSMJoint == null)
                            {
                                _memSMJoint = new MemorySMJoint((Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject)conn, _doc, _parentDialog.Handler, _nodesData);
                            }
                            else
                            {
                                _memSMJoint.Joint = (Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject)conn;
                            }

                            IntPtr[] ptrs;
                            string[] titles;
                            (conn as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject).GetConnectionDesignPages(_memSMJoint, out ptrs, out titles);
                            // The page handles and titles must come back as pairs. For example,
                            // with three handles, indexes 0 and 1 are destroyed and index 2 is
                            // hosted.
                            if (ptrs != null && titles != null && ptrs.Length == titles.Length)
                            {
                                for (int i = 0; i < ptrs.Length - 1; i++) // the last ptr is the simple torsor one
                                {
                                    NativeMethods.DestroyWindow(ptrs[i]);
                                }
                                // The panel is cleared and the old host disposed first, so only
                                // the newest page is ever shown.
                                spSimpleTorsors.Children.Clear();
                                if (_simpleTorsorPage != null)
                                    _simpleTorsorPage.Dispose();
                                _simpleTorsorPage = new WPFControlHost(ptrs[ptrs.Length - 1]);
                                // Routes the hosted page's window messages to ControlMsgFilter,
                                // which is how the native page switches the torsor controls.
                                _simpleTorsorPage.HookMessages += new HwndSourceHook(ControlMsgFilter);
                                spSimpleTorsors.Children.Add(_simpleTorsorPage);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the joint's current design state inside a transaction: the stored automatic values
        /// flag, the list of available modules and the selected one, the detailed torsors flag and
        /// the report paths. It then sets the controls without sending any change back.
        /// </summary>
        private void FillItems()
        {
            SteelAttDocument saObj = SteelModelManager.Instance.GetAttachments(_doc);
            if (saObj != null)
            {
                using (var t = new FabricationTransaction(_doc, true, "fill items"))
                {
                    RvtExtLink revitLink = saObj.RevitLink;
                    string fHandle = revitLink.GetExtHandle(_parentDialog.Handler.Connection.Id);
                    if (!string.IsNullOrEmpty(fHandle))
                    {
                        FilerObject objConn = Autodesk.AdvanceSteel.CADAccess.FilerObject.GetFilerObjectByHandle(fHandle);

                        if (null != objConn as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject)
                        {
                            Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject joint =
                                (objConn as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject);
                            bool calculateFlag = false;
                            // The module filer is looked up by module name followed directly by
                            // module standard.
                            var myFiler = joint.SaveNSAModuleFiler(joint.NSAModuleName + joint.NSAModuleStandard);
                            if (myFiler != null)
                            {
                                // A missing "AutomaticValues" item leaves calculateFlag false.
                                var ai = myFiler.ReadItem("AutomaticValues");
                                if (ai != null)
                                {
                                    calculateFlag = Convert.ToBoolean(ai);
                                }
                            }

                            string modulesList = "";
                            joint.GetAvailableDesignModules(ref _designModulesMap, ref modulesList);
                            if (_designModulesMap != null && _designModulesMap.Count > 0)
                            {
                                _currentModule = "";
                                // Reverse lookup: picks the first display name whose internal name
                                // matches the joint's module.
                                if (_designModulesMap.ContainsValue(joint.NSAModuleInternalName))
                                    _currentModule = _designModulesMap.Where(x => x.Value == joint.NSAModuleInternalName).FirstOrDefault().Key;
                                // Falls back to the first listed module when the joint's module
                                // isn't in the map.
                                if (string.IsNullOrEmpty(_currentModule) || !_designModulesMap.ContainsKey(_currentModule))
                                    _currentModule = _designModulesMap.Keys.ToList().FirstOrDefault();

                                cbDesignModules.ItemsSource = _designModulesMap.Keys;
                                cbDesignModules.SelectedItem = _currentModule;
                                // Only "AISC" allows presize. Any other module also forces
                                // automatic values off, which leaves the torsor controls enabled.
                                if (_currentModule == "AISC")
                                {
                                    btnPresize.IsEnabled = true;
                                }
                                else
                                {
                                    btnPresize.IsEnabled = false;
                                    calculateFlag = false;
                                }
                                cbUseDetailedTorsors.IsChecked = joint.UseDetailedTorsors;
                                // updateJoint is false so that filling the controls sends no
                                // request.
                                EnableTorsorsButtons(calculateFlag, false);
                                // true asks for the short report path and false for the full one.
                                _shortReportFileName = joint.GetLastReportFilename(true);
                                _reportFileName = joint.GetLastReportFilename(false);
                            }
                        }

                    }
                    t.Commit();
                }
            }
        }

        /// <summary>
        /// Clears the box, then loads the whole short report if the file exists. A null or missing
        /// path leaves it empty, because File.Exists returns false for those.
        /// </summary>
        private void UpdateShortReport()
        {
            tbShortReport.Text = string.Empty;
            if (File.Exists(_shortReportFileName))
            {
                StreamReader sr = new StreamReader(_shortReportFileName);
                tbShortReport.Text = sr.ReadToEnd();
                sr.Close();
            }
        }

        /// <summary>
        /// With automatic values, both torsor controls are disabled. Otherwise the checkbox is
        /// enabled and the Torsors button follows its checked state. When updateJoint is true, the
        /// checkbox state is also sent to the joint as a request.
        /// </summary>
        private void EnableTorsorsButtons(bool useAutomaticValues, bool updateJoint = true)
        {
            if (useAutomaticValues)
            {
                cbUseDetailedTorsors.IsEnabled = false;
                btnTorsors.IsEnabled = false;
            }
            else
            {
                cbUseDetailedTorsors.IsEnabled = true;
                btnTorsors.IsEnabled = (cbUseDetailedTorsors.IsChecked == true);
            }

            // update joint immediately if it comes from the automatic calculation
            if (updateJoint)
            {
                // No request during setup, or when there are fewer than two modules.
                if (_isDuringInitDialog || _designModulesMap.Count<2)
                    return;
                // we want to apply changes immediatelly on the object
                if (_parentDialog != null && _parentDialog.Handler.Connection != null)
                {
                    // Re-reads the selected module before sending, so _currentModule matches the
                    // combo box.
                    _currentModule = cbDesignModules.SelectedItem.ToString();
                    ChangeUseDetailedTorsors(cbUseDetailedTorsors.IsChecked == true ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// Maps the handler's CheckStatus to a colour and a prompt: ActualSize is green, Fail is
        /// red, and any other value is also red with a third prompt.
        /// </summary>
        private void UpdateStatus()
        {
            switch (_parentDialog.Handler.CheckStatus)
            {
                case Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject.NodeStatus.ActualSize:
                    tbStatusText.Foreground = Brushes.Green;
                    tbStatusText.Text = HelperMethods.ReadUPS_PRP(191);
                    break;
                case Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject.NodeStatus.Fail:
                    tbStatusText.Foreground = Brushes.Red;
                    tbStatusText.Text = HelperMethods.ReadUPS_PRP(192);
                    break;
                default: // UKNOWN
                    tbStatusText.Foreground = Brushes.Red;
                    tbStatusText.Text = HelperMethods.ReadUPS_PRP(190);
                    break;
            }
        }

        /// <summary>
        /// The automatic values message disables the torsor controls and sends the checkbox state
        /// to the joint, because updateJoint defaults to true. The detailed torsors message
        /// re-enables them without sending anything. Only these two are marked handled, and the
        /// result is always zero.
        /// </summary>
        private IntPtr ControlMsgFilter(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case WM_USE_AUTOMATIC_VALS:
                    EnableTorsorsButtons(true);
                    handled = true;
                    break;
                case WM_USE_DETAIL_TORSORS:
                    EnableTorsorsButtons(false, false);
                    handled = true;
                    break;
                default:
                    handled = false;
                    break;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Ignored during setup and when there are fewer than two modules. Otherwise it sends a
        /// module change request carrying the internal name for the selected display name. The
        /// controls are refreshed only when UpdateUIAfterDesignModuleChanged is called.
        /// </summary>
        private void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_isDuringInitDialog || _designModulesMap.Count < 2)
                return;

            // we want to apply changes immediatelly on the object
            if (_parentDialog != null && _parentDialog.Handler.Connection != null)
            {
                _currentModule = cbDesignModules.SelectedItem.ToString();
                SteelAttDocument saObj = SteelModelManager.Instance.GetAttachments(_doc);
                if (saObj != null)
                {
                    RvtExtLink revitLink = saObj.RevitLink;
                    // The connection's external handle is turned into the unique id that
                    // identifies the joint in the change info.
                    Guid jointGuid = revitLink.GetExtUniqueId(revitLink.GetExtHandle(_parentDialog.Handler.Connection.Id));

                    ChangeInfo_BasicChange cInfo = new ChangeInfo_JointDesignModuleChange(jointGuid, _designModulesMap[_currentModule], saObj.DefProvider.GetAllRevitMaterialIds());

                    _parentDialog.Handler.MakeRequest(RequestId.ConnectionDesignModuleChange, cInfo);
                }
            }
        }

        /// <summary>
        /// Opens the full report with the application registered for its file type, and only if the
        /// file exists.
        /// </summary>
        private void Report_Click(object sender, RoutedEventArgs e)
        {
            if (_isDuringInitDialog)
                return;
            if (File.Exists(_reportFileName))
            {
                System.Diagnostics.Process.Start(_reportFileName);
            }
        }

        /// <summary>
        /// Sends a presize request that carries the joint id, the material ids and the node data.
        /// It differs from Check_Click only in the change type.
        /// </summary>
        private void Presize_Click(object sender, RoutedEventArgs e)
        {
            if (_isDuringInitDialog)
                return;
            SteelAttDocument saObj = SteelModelManager.Instance.GetAttachments(_doc);
            if (saObj != null)
            {
                RvtExtLink revitLink = saObj.RevitLink;
                Guid jointGuid = revitLink.GetExtUniqueId(revitLink.GetExtHandle(_parentDialog.Handler.Connection.Id));

                ChangeInfo_BasicChange cInfo = new ChangeInfo_JointDesignChange(SteelElementChangeType.ConnectionPresizeRequested, jointGuid, saObj.DefProvider.GetAllRevitMaterialIds(), _nodesData);

                _parentDialog.Handler.MakeRequest(RequestId.ConnectionSpecificMessage, cInfo);
            }
        }

        /// <summary>
        /// Sends a code check request built the same way as the presize request.
        /// </summary>
        private void Check_Click(object sender, RoutedEventArgs e)
        {
            if (_isDuringInitDialog)
                return;
            SteelAttDocument saObj = SteelModelManager.Instance.GetAttachments(_doc);
            if (saObj != null)
            {
                RvtExtLink revitLink = saObj.RevitLink;
                Guid jointGuid = revitLink.GetExtUniqueId(revitLink.GetExtHandle(_parentDialog.Handler.Connection.Id));

                ChangeInfo_BasicChange cInfo = new ChangeInfo_JointDesignChange(SteelElementChangeType.ConnectionCodeCheckRequested, jointGuid, saObj.DefProvider.GetAllRevitMaterialIds(), _nodesData);

                _parentDialog.Handler.MakeRequest(RequestId.ConnectionSpecificMessage, cInfo);
            }

        }

        /// <summary>
        /// Shows the detailed torsor pages in a modal ContainerWindow. If the dialog returns true
        /// the efforts are saved; otherwise they are reset. Every native page from this call is
        /// destroyed afterwards.
        /// </summary>
        private void Torsors_Click(object sender, RoutedEventArgs e)
        {
            if (_isDuringInitDialog)
                return;
            SteelAttDocument saObj = SteelModelManager.Instance.GetAttachments(_doc);
            if (saObj != null)
            {
                using (var t = new FabricationTransaction(_doc, true, "get connection data"))
                {
                    RvtExtLink revitLink = saObj.RevitLink;
                    string fHandle = revitLink.GetExtHandle(_parentDialog.Handler.Connection.Id);
                    if (!string.IsNullOrEmpty(fHandle))
                    {
                        FilerObject conn = Autodesk.AdvanceSteel.CADAccess.FilerObject.GetFilerObjectByHandle(fHandle);
                        if (null != conn as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject)
                        {
                            if (_memSMJoint == null)
                            {
                                _memSMJoint = new MemorySMJoint((Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject)conn, _doc, _parentDialog.Handler, _nodesData);
                            }
                            else
                            {
                                _memSMJoint.Joint = (Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject)conn;
                            }

                            IntPtr[] ptrs;
                            string[] titles;
                            (conn as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject).GetConnectionDesignPages(_memSMJoint, out ptrs, out titles);
                            // At least two titles are required, because titles[1] names the
                            // window.
                            if (ptrs != null && titles != null && ptrs.Length == titles.Length && titles.Length > 1)
                            {
                                List<WPFControlHost> pages = new List<WPFControlHost>();
                                List<string> newTitles = new List<string>();
                                // Index 0 and the last index are skipped. For example, with four
                                // pages only indexes 1 and 2 are shown.
                                for (int i = 1; i < ptrs.Length - 1; i++) // skip the first ptr and the last one is the simple torsor one
                                {
                                    pages.Add(new WPFControlHost(ptrs[i]));
                                    newTitles.Add(titles[i]);
                                }
                                // The window title is the second title with every "1" removed.
                                var window = new ContainerWindow(Utils.GetParentWindowHandle(this), pages, newTitles, titles[1].Replace("1", ""), 340, 530);
                                if (window != null)
                                {
                                    // SaveEffortsOnDemand is set only for the lifetime of the
                                    // modal dialog and cleared whichever way it closes.
                                    _memSMJoint.SaveEffortsOnDemand = true;
                                    if (window.ShowDialog() == true)
                                    {
                                        _memSMJoint.SaveEffortsData(null, "");
                                    }
                                    else
                                    {
                                        _memSMJoint.ResetEfforts();
                                    }
                                    _memSMJoint.SaveEffortsOnDemand = false;
                                }
                                foreach (var ptr in ptrs)
                                {
                                    NativeMethods.DestroyWindow(ptr);
                                }
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

        /// <summary>
        /// Shows only page 0 in a modal ContainerWindow. If the dialog returns true the data is
        /// saved. Then all native pages from this call are destroyed and the embedded simple torsor
        /// page is rebuilt from the joint.
        /// </summary>
        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            if (_isDuringInitDialog)
                return;
            SteelAttDocument saObj = SteelModelManager.Instance.GetAttachments(_doc);
            if (saObj != null)
            {
                using (var t = new FabricationTransaction(_doc, true, "get connection data"))
                {
                    RvtExtLink revitLink = saObj.RevitLink;
                    string fHandle = revitLink.GetExtHandle(_parentDialog.Handler.Connection.Id);
                    if (!string.IsNullOrEmpty(fHandle))
                    {
                        FilerObject conn = Autodesk.AdvanceSteel.CADAccess.FilerObject.GetFilerObjectByHandle(fHandle);
                        if (null != conn as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject)
                        {
                            if (_memSMJoint == null)
                            {
                                _memSMJoint = new MemorySMJoint((Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject)conn, _doc, _parentDialog.Handler, _nodesData);
                            }
                            else
                            {
                                _memSMJoint.Joint = (Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject)conn;
                            }

                            IntPtr[] ptrs;
                            string[] titles;
                            (conn as Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject).GetConnectionDesignPages(_memSMJoint, out ptrs, out titles);
                            if (ptrs != null && titles != null && ptrs.Length == titles.Length && titles.Length > 0)
                            {
                                var window = new ContainerWindow(Utils.GetParentWindowHandle(this), new List<WPFControlHost>() { new WPFControlHost(ptrs[0]) }, new List<string>() { titles[0] }, titles[0], 400, 500, false);
                                if (window != null)
                                {
                                    // SaveNSAModuleSpecificDataOnDemand is set only while the
                                    // dialog is open.
                                    _memSMJoint.SaveNSAModuleSpecificDataOnDemand = true;
                                    if (window.ShowDialog() == true)
                                    {
                                        _memSMJoint.SaveData();
                                    }
                                    _memSMJoint.SaveNSAModuleSpecificDataOnDemand = false;
                                }
                                foreach (var ptr in ptrs)
                                {
                                    NativeMethods.DestroyWindow(ptr);
                                }
                                AddSimpleTorsorPage();
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

        /// <summary>
        /// Sends the new checkbox state as 1 for checked and 0 otherwise. A null state counts as 0.
        /// </summary>
        private void UseDetailedTorsors_Click(object sender, RoutedEventArgs e)
        {
            if (_isDuringInitDialog)
                return;
            CheckBox cb = sender as CheckBox;
            if (cb != null)
            {
                ChangeUseDetailedTorsors(cb.IsChecked == true ? 1 : 0);
            }
        }

        /// <summary>
        /// Sends the detailed torsors flag as 1 or 0. UpdateUIAfterUseDetailedTorsorsChanged later
        /// takes the same number back and enables the Torsors button only for 1.
        /// </summary>
        private void ChangeUseDetailedTorsors(int newVal)
        {
            SteelAttDocument saObj = SteelModelManager.Instance.GetAttachments(_doc);
            if (saObj != null)
            {
                RvtExtLink revitLink = saObj.RevitLink;
                Guid jointGuid = revitLink.GetExtUniqueId(revitLink.GetExtHandle(_parentDialog.Handler.Connection.Id));

                ChangeInfo_BasicChange cInfo = new ChangeInfo_JointDesignModuleUseDetailedTorsorsChange(jointGuid, newVal, saObj.DefProvider.GetAllRevitMaterialIds());

                _parentDialog.Handler.MakeRequest(RequestId.ConnectionSpecificMessage, cInfo);
            }
        }

        #region IJointUINotifications Members

        /// <summary>
        /// Applies the result of a module change using the _currentModule already set in
        /// SelectionChanged. As in FillItems, only "AISC" keeps presize and automatic values.
        /// updateJoint is false, so the refresh sends no new request. The hosted page, status and
        /// report are then rebuilt.
        /// </summary>
        public void UpdateUIAfterDesignModuleChanged(bool useAutomaticValues, bool useDetailedTorsors, string reportFileName, string shortReportFileName)
        {

            if (_currentModule == "AISC")
            {
                btnPresize.IsEnabled = true;
            }
            else
            {
                btnPresize.IsEnabled = false;
                useAutomaticValues = false;
            }
            cbUseDetailedTorsors.IsChecked = useDetailedTorsors;
            EnableTorsorsButtons(useAutomaticValues, false);
            _shortReportFileName = shortReportFileName;
            _reportFileName = reportFileName;

            AddSimpleTorsorPage();
            UpdateStatus();
            UpdateShortReport();
        }

        /// <summary>
        /// Stores the new report paths and sets the handler's status to ActualSize if the check
        /// passed or Fail if not, then redraws the status and short report.
        /// </summary>
        public void UpdateUIAfterCheckOrPresize(bool codeCheckPassed, string reportFileName, string shortReportFileName)
        {
            _reportFileName = reportFileName;
            _shortReportFileName = shortReportFileName;
            _parentDialog.Handler.CheckStatus = codeCheckPassed ? Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject.NodeStatus.ActualSize : Autodesk.AdvanceSteel.ConstructionTypes.UserAutoConstructionObject.NodeStatus.Fail;
            UpdateStatus();
            UpdateShortReport();
        }

        /// <summary>
        /// Only a value of 1 enables the Torsors button. The hosted page is rebuilt to match the
        /// new mode.
        /// </summary>
        public void UpdateUIAfterUseDetailedTorsorsChanged(int useDetailedTorsors)
        {
            btnTorsors.IsEnabled = (useDetailedTorsors == 1);
            AddSimpleTorsorPage();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Drops the dialog reference, disposes the page host and MemorySMJoint, and empties the
        /// node list. disposedValue makes repeat calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _parentDialog = null;
                if (_simpleTorsorPage != null)
                {
                    _simpleTorsorPage.Dispose();
                    _simpleTorsorPage = null;
                }
                if (_memSMJoint != null)
                {
                    _memSMJoint.Dispose();
                    _memSMJoint = null;
                }
                if (_nodesData != null)
                {
                    _nodesData.Clear();
                    _nodesData = null;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }

    /// <summary>
    /// A Revit selection filter that accepts only elements whose runtime type is T or derives from
    /// T, and accepts every reference.
    /// </summary>
    public class SelectionFilter<T> : ISelectionFilter
    {
        public bool AllowElement(Element element)
        {
            // The type test is false for a null element.
            return (element is T);
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return true;
        }
    }
}
