using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.IO;
using Process = System.Diagnostics.Process;
using Revit.PrintHarness.PHUtility;


namespace Revit.PrintHarness
{
    /// <summary>
    /// The return value decides whether a Crashed status leads to a restart.
    /// </summary>
    public delegate bool BGRvtStatusChanged(BGRvtStatus bgRvtStatus);
    /// <summary>
    /// This class is for controling BackgroudRevit starting and terminating.
    /// </summary>
    public class BGRevitMgr
    {
        private readonly PrintHarnessList m_viewInfo;
        // PrintHarness Core command id in Revit.ini command section
        private readonly int m_PHCoreMenuId;
        private readonly ViewDataMgr m_viewMgr;
        #region Start background Revit
        private int m_revitStartTimes;
        private BGRvtStatus m_bgRvtStatus;

        // Revit.exe process
        private Process m_revitProcess;
        public event BGRvtStatusChanged OnBGRvtStatusChanged;

        // button click message
        private const int BM_CLICK = 0x00F5;

        /// <summary>
        /// Revit.exe process
        /// </summary>
        public Process RevitProcess
        {
            get
            {
                return m_revitProcess;
            }
        }

        public BGRevitMgr(ViewDataMgr viewMgr)
        {
            m_viewMgr = viewMgr;
            m_viewInfo = viewMgr.ViewsInfo;
            m_PHCoreMenuId = 56308;
            m_closeRevitDialogTimer = new System.Timers.Timer();
            m_closeRevitDialogTimer.Interval = 2000; //  2 second
            m_closeRevitDialogTimer.Elapsed += new System.Timers.ElapsedEventHandler(CloseRevitDialogTimer_Tick);
        }
        /// <summary>
        /// Start background Revit and resolve Revit crash problem.
        /// </summary>
        public void Start()
        {
            StartBackgroudRevit();
            // Each call to Start creates another crash-check timer. Restarts go through
            // RestartRevitApplication instead.
            ResolveBGRvtCrash();
        }        
        #endregion

        private System.Timers.Timer m_closeRevitDialogTimer;
        private bool m_coreStarted;
        private Thread m_startCoreThread;

        /// <summary>
        /// Inform Batch Print Core Dll started normally.
        /// </summary>
        public void InformCoreStarted()
        {
            if (m_closeRevitDialogTimer.Enabled)
            {
                m_closeRevitDialogTimer.Stop();
            }

            m_coreStarted = true;
        }

        private bool m_hasFatalError;
        
        /// <summary>
        /// Inform Batch Print Core Dll started fatal error.
        /// </summary>
        public void InformFatalError()
        {
            if (m_closeRevitDialogTimer.Enabled)
            {
                m_closeRevitDialogTimer.Stop();
            }

            m_hasFatalError = true;
        }

        /// <summary>
        /// Kill Revit Process
        /// </summary>
        public void KillRevitApplication()
        {
            // This is cleared so that a later start posts the command again.
            m_coreStarted = false;
            if ((m_startCoreThread != null) && (m_startCoreThread.IsAlive))
            {
                try
                {
                    m_startCoreThread.Abort();
                }
                catch
                {
                }
            }

            if (m_revitProcess == null)
            {
                return;
            }
            m_revitProcess.Refresh();
            if (m_revitProcess.HasExited == true)
            {
                // Revit has been closed, do nothing
                return;
            }

            try
            {
                m_revitProcess.Kill();
            }
            catch (Exception)
            {
                // Ignore the exception that may be thrown if the process does not exist.
            }
            // Closed is recorded so that the crash check does not treat this exit as a crash.
            UpdateBGRvtStatus(BGRvtStatus.Closed);
        }
        
        /// <summary>
        /// Restart Revit Process
        /// </summary>
        public void RestartRevitApplication()
        {
            KillRevitApplication();

            StartBackgroudRevit();
        }

        /// <summary>
        /// The timer is stopped before a new process starts so that dialog polling never reads the
        /// Id of the process being replaced.
        /// </summary>
        private void StartBackgroudRevit()
        {
            // If a dialog is pruduced by this revit process, Revit Will not be run.
            // so Revit should start later.
            if (m_closeRevitDialogTimer.Enabled)
            {
                m_closeRevitDialogTimer.Stop();
            }
            // The harness's own assembly: another program hosting it leaves no entry assembly.
            string currentDirectory = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
            string initalFileName = currentDirectory + Path.DirectorySeparatorChar + PHAppInfo.InitialFileName;

            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            
            // FileName is one file name as it stands, spaces and all; a quoted one is not found under Mono.
            processStartInfo.FileName = m_viewInfo.RevitPath;
            
            // Revit is started for progress indicator use, so hide its window
            processStartInfo.Arguments += " -runhidden -novsta -nosplash";
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.CreateNoWindow = true;
            m_revitProcess = Process.Start(processStartInfo);
            m_revitProcess.PriorityClass = ProcessPriorityClass.BelowNormal;
            m_revitStartTimes++;

            // When this Print Harness instance starts Revit twice or upper that means
            // the earlier Revit may be crashed.
            if (m_revitStartTimes > 1)
            {
                UpdateBGRvtStatus(BGRvtStatus.Restarting);
            }
            else
            {
                UpdateBGRvtStatus(BGRvtStatus.Starting);
            }
            // Dialog dismissal runs every 2 seconds from process start until the core reports that
            // it started or that a fatal error occurred.
            m_closeRevitDialogTimer.Start();
            
            m_startCoreThread = new Thread(StartPrintHarnessCore);
            m_startCoreThread.Start(m_PHCoreMenuId);
        }

        private void StartPrintHarnessCore(object commandId)
        {
            IntPtr wParam = new IntPtr((int)commandId);
            // The add-in command is posted every 2 seconds until InformCoreStarted sets
            // m_coreStarted or InformFatalError sets m_hasFatalError. Started is raised on each
            // pass that finds a window, but UpdateBGRvtStatus only notifies on a change.
            while (!m_coreStarted && !m_hasFatalError)
            {
                IntPtr[] revitProMainWindowHwnds = WindowsNative.FindMainWindowHandle(m_revitProcess.Id);
                if (revitProMainWindowHwnds.Length > 0)
                {
                    UpdateBGRvtStatus(BGRvtStatus.Started);

                    foreach (IntPtr handle in revitProMainWindowHwnds)
                    {
                        // The command id is sent as both wParam and lParam of WM_COMMAND.
                        WindowsNative.PostMessage(handle, WindowsNative.WM_COMMAND, wParam, wParam);
                    }
                }
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Resolve background revit crash problem.
        /// </summary>        
        private void ResolveBGRvtCrash()
        {
            System.Timers.Timer m_checkRevitStatusTimer = new System.Timers.Timer();
            m_checkRevitStatusTimer.Interval = 10000;   // 10 second
            // take four times collecting
            Queue<int> cpuTimes = new Queue<int>(4); 
            // Process ids are never negative, so the first sample always starts a fresh queue.
            int previousRevitId = int.MinValue;
            m_checkRevitStatusTimer.Elapsed += delegate(object o, System.Timers.ElapsedEventArgs args)
            {
                #region check revit status

                // The timer is stopped while the check runs and started again at the end, so a
                // slow check or a restart never overlaps the next tick. After a fatal error it
                // stays stopped.
                m_checkRevitStatusTimer.Stop();

                if (m_hasFatalError)
                {
                    return;
                }

                if (m_revitProcess == null)
                {
                    m_checkRevitStatusTimer.Start();
                    return;
                }
                int currentCPUUsed = (int)m_revitProcess.UserProcessorTime.TotalMilliseconds;

                // another new revit process.
                if (m_revitProcess.Id != previousRevitId)
                {
                    cpuTimes.Clear();
                    previousRevitId = m_revitProcess.Id;
                }

                // only collect data when current view status is busy
                if (ItemStatus.Busy == m_viewMgr.CurrentViewStatus)
                {
                    // 4 times collecting, if more than last time, remove the earliest one
                    if (cpuTimes.Count == 4)
                    {
                        cpuTimes.Dequeue();
                    }
                    // put the latest time to queue
                    cpuTimes.Enqueue(currentCPUUsed);
                }
                // if current view status is not busy, clear the queue data
                else
                {
                    // Clearing here means four consecutive busy samples are needed before a hang
                    // can be flagged.
                    cpuTimes.Clear();
                }

                // if revit is not crashed, we need to refresh status to get exitcode
                m_revitProcess.Refresh();
                // An exit after KillRevitApplication has set Closed, or one already reported as
                // Crashed, is not reported again.
                bool crashCondition1 = (m_revitProcess.HasExited && m_bgRvtStatus != BGRvtStatus.Closed && m_bgRvtStatus != BGRvtStatus.Crashed);
                // sometimes, after DT call (it takes 1 to 2 minutes), revit process crashed. 
                // BP core DT call failed (not sure why no exception thrown). 
                // to avoid this revit crash, a condition is added.
                // there may be better way to detect revit crash. according to MSDN document. 
                // http://msdn.microsoft.com/en-us/library/system.diagnostics.process.hasexited.aspx
                // High priority process may blocks UI. not sure which UI can be consider as the UI in this condition.
                bool crashCondition2 = m_coreStarted && // core should started
                    (4 == cpuTimes.Count) &&            // at least 4 records time
                    (ItemStatus.Busy == m_viewMgr.CurrentViewStatus) && // at that time, revit is busy
                    (currentCPUUsed - cpuTimes.Peek() < 1); // CPU usage does not grow within 4 times collecting
                // A hang counts as a crash only after four busy samples 10 seconds apart. The
                // oldest sample was taken about 30 seconds before the current one. For example,
                // samples 5000, 5000, 5000, 5000 ms with a current value of 5000 give a growth of
                // 0, which is less than 1, so Revit is restarted although its process is still
                // alive.
                if (crashCondition1 || crashCondition2)
                {
                    bool justUpdated = UpdateBGRvtStatus(BGRvtStatus.Crashed);
                    m_coreStarted = false;
                    cpuTimes.Clear();
                    // only restart when UpdateBGRvtStatus return true
                    // sometimes, process thread does not exited immediately but show revit is not busy, it cause UpdateBGRvtStatus return false
                    if (justUpdated)
                    {
                        RestartRevitApplication();
                    }
                }
                #endregion
                m_checkRevitStatusTimer.Start();
            };
            m_checkRevitStatusTimer.Start();
        }

        /// <summary>
        /// Kill dialog within which have a Cancel or Close button every two seconds.
        /// </summary>
        private void CloseRevitDialogTimer_Tick(object sender, EventArgs e)
        {
            IntPtr hWnd = PHCloseDialog.FindWantedWin32Dialog(m_revitProcess.Id, 1);
            if (IntPtr.Zero != hWnd)
            {
                // A reminder dialog is postponed inside IsRegesterDialog instead of being closed.
                if (!IsRegesterDialog(hWnd))
                {
                    PHUtility.PHCloseDialog.CloseDialogProcess(hWnd);
                }
                return;
            }
            hWnd =  PHCloseDialog.FindWantedRibbonDialog(m_revitProcess.Id, 1);
            if (IntPtr.Zero != hWnd)
            {
                 // A model upgrade dialog is left open.
                 if(PHCloseDialog.IsModelUpgradeDialog(hWnd))
                {
                    return;
                }
                WindowsNative.SendMessage(hWnd, WindowsNative.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                return;
            }

            Process processLicensingServer = null;
            try
            {
                // Dialogs of an LMU process whose parent is this Revit process are searched under
                // that process's id, not Revit's.
                Process[] processes = Process.GetProcessesByName("LMU");
                foreach (Process process in processes)
                {
                    if (this.m_revitProcess.Id == PrintUtility.GetParentProcessId(process.Id))
                    {
                        processLicensingServer = process;
                        break;
                    }
                }
            }
            // ignore if permission denied or process does not exist anymore.
            catch
            {
            }
            if (processLicensingServer != null)
            {
                hWnd = PHCloseDialog.FindWantedLicenseDialog(processLicensingServer.Id, 1);
                PHCloseDialog.CloseLicenseDialog(hWnd);
            }
        }

        /// <summary>
        /// Updates the background revit status property.
        /// </summary>
        /// <param name="status">New status of background revit process.</param>
        /// <returns>true if any subscriber for this event accpets this status changed.</returns>
        private bool UpdateBGRvtStatus(BGRvtStatus status)
        {
            // Subscribers are only called on a real change. When there is no subscriber, the
            // status is not stored either.
            if ((m_bgRvtStatus != status) && (null != this.OnBGRvtStatusChanged))
            {
                m_bgRvtStatus = status;
                return this.OnBGRvtStatusChanged(status);
            }
            return false;
        }

        /// <summary>
        /// If this handle belongs to a dialog of regester, it will handle automatically.
        /// </summary>
        /// <param name="handle">the window handle which may be a regester</param>
        /// <returns>true if handle is regester</returns>        
        private bool IsRegesterDialog(IntPtr handle)
        {
            // Postpone is clicked, then command 1 is sent to the dialog itself. This returns false
            // when no Postpone button exists, so the caller closes the dialog.
            if (PHUtility.PHCloseDialog.GetControlText(handle, (int)PHCloseDialog.ControlByID.CTRLID_STATIC).StartsWith("REMINDER"))
            {
                IntPtr controlHwnd = PHCloseDialog.FindButtonById(handle, (int)PHCloseDialog.ButtonByID.IDC_Postpone);
                if (IntPtr.Zero != controlHwnd)
                {
                    WindowsNative.SendMessage(controlHwnd, BM_CLICK, IntPtr.Zero, IntPtr.Zero);
                    WindowsNative.SendMessage(handle, WindowsNative.WM_COMMAND, new IntPtr(1), IntPtr.Zero);
                    return true;
                }
            }
            return false;
        }
    }
}
