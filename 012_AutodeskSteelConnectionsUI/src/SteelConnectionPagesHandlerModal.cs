/*
 * Shows a connection's property sheet as WPF content inside a native window handle supplied by the
 * caller. ShowConnectionPages turns that window into a visible child control, widens it to the
 * sheet's size, and places an HwndSource child at its origin with the sheet as root visual. A
 * message hook lets the hosted pages take keyboard input, and when the HwndSource is disposed the
 * pages are cleared and handler resources freed. MakeRequest sends both update requests to
 * UpdateParameters and answers a close request with a warning box.
 */
using System;
using System.Runtime.InteropServices;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.SteelConnectionsDB;

using System.Windows.Forms;
using System.Windows;

using System.Windows.Input;
using System.Windows.Interop;
using System.Runtime.Versioning;
using Autodesk.SteelConnectionsDB.Utils;

namespace Autodesk.SteelConnectionsUI
{
    public class SteelConnectionPagesHandlerModal : SteelConnectionHandler
    {
        /// <summary>
        /// Win32 window-style, SetWindowPos and dialog-code flags used with the native calls below.
        /// </summary>
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_TABSTOP = 0x00010000;
        private const int WS_EX_CONTROLPARENT = 0x00010000;

        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOACTIVATE = 0x0010;

        private const int WM_GETDLGCODE = 0x0087;
        private const int WM_CHAR = 0x0102;
        private const int VK_SPACE = 0x20;

        private const int DLGC_WANTARROWS = 0x0001;
        private const int DLGC_WANTALLKEYS = 0x0004;
        private const int DLGC_HASSETSEL = 0x0008;
        private const int DLGC_WANTCHARS = 0x0080;

        public SteelConnectionPagesHandlerModal(Document document, Guid guid, StructuralConnectionHandler connection, IntPtr parentWindowHandle) : 
            base(document, guid, connection)
        {
            _parentWindowHandle = parentWindowHandle;
            _propertySheet = null;
        }

        /// <summary>
        /// When the sheet is not valid it returns false and leaves the parent window untouched.
        /// </summary>
        protected override bool ShowConnectionPages()
        {
            bool retVal = false;

            _propertySheet = new PropertySheet(this, _doc);

            if (_propertySheet.IsValid)
            {
                retVal = true;

                int dlgWidth = (int)(_propertySheet.Width);
                int dlgHeight = (int)(_propertySheet.Height);

                // Force the parent to be resized to our dialog width
                NativeMethods.RECT parentRect = new NativeMethods.RECT();
                // The parent becomes a visible child with a tab stop, and WS_EX_CONTROLPARENT lets
                // dialog navigation enter its children.
                NativeMethods.SetWindowLong(_parentWindowHandle, NativeMethods.GWL_STYLE, WS_CHILD | WS_VISIBLE | WS_TABSTOP);
                NativeMethods.SetWindowLong(_parentWindowHandle, NativeMethods.GWL_EXSTYLE, WS_EX_CONTROLPARENT);

                NativeMethods.GetWindowRect(_parentWindowHandle, out parentRect);

                // Width is the sheet's width and height the larger of the two: a parent 300 tall
                // and a sheet 450 tall gives 450, a parent 600 tall keeps 600; the flags keep
                // position, Z order and activation.
                NativeMethods.SetWindowPos(_parentWindowHandle, IntPtr.Zero, 0, 0, dlgWidth, Math.Max(parentRect.Height, dlgHeight), SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE);

                // Create full window as parent
                HwndSourceParameters parameters = new HwndSourceParameters();
                parameters.ParentWindow = _parentWindowHandle;
                parameters.SetPosition(0, 0);
                parameters.SetSize(dlgWidth, dlgHeight);
                parameters.WindowStyle = WS_CHILD | WS_VISIBLE | WS_TABSTOP;
                parameters.ExtendedWindowStyle = WS_EX_CONTROLPARENT;
                parameters.RestoreFocusMode = RestoreFocusMode.None;
                HwndSource fullWindow = new HwndSource(parameters);
                // After creation the child follows the sheet's size instead of the fixed size set
                // above.
                fullWindow.SizeToContent = SizeToContent.WidthAndHeight;
                fullWindow.RootVisual = _propertySheet;
                fullWindow.AddHook(new HwndSourceHook(HwndSourceHook));
                // Make sure we handle OnClosed event from this parent window to trigger the clean-up in property sheet
                fullWindow.Disposed += new EventHandler(HwndSourceDisposed);
            }

            return retVal;
        }

        private void HwndSourceDisposed(object sender, EventArgs e)
        {
            // Pages are cleared first so they are gone before FreeResources releases the documents
            // and connections they use.
            _propertySheet.ClearPages(false); //call dispose

            FreeResources(); // after all UI gone ,release all docs and connections.
        }

        private IntPtr HwndSourceHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            IntPtr hwndRet = IntPtr.Zero;

            // Let the hosted pages receive the keyboard input
            if (msg == WM_GETDLGCODE)
            {
                handled = true;
                // Asking for arrows, all keys and characters stops the host dialog from using
                // those keys for navigation.
                hwndRet = new IntPtr(DLGC_WANTARROWS | DLGC_WANTALLKEYS | DLGC_HASSETSEL | DLGC_WANTCHARS);
            }
            else if (msg == WM_CHAR)
            {
                if (wParam.ToInt32() == VK_SPACE)
                {
                    // A space character is marked handled here, so HwndSource does not pass it on.
                    handled = true;
                }
            }

            return hwndRet;
        }

        internal override void MakeRequest(RequestId reqType, ChangeInfo_BasicChange changeInfo)
        {
            try
            {
                // Requests made before the sheet exists are ignored.
                if (_propertySheet != null)
                {
                    switch (reqType)
                    {
                        case RequestId.kUpdateRevitModel:
                        case RequestId.kUpdateDialog:
                            // Both update kinds refresh the sheet's parameters from the change
                            // info.
                            UpdateParameters(_doc, changeInfo);
                            break;
                        case RequestId.kCloseDialog:
                            // A close request only shows the warning; the pages stay open.
                            System.Windows.Forms.MessageBox.Show(HelperMethods.ReadUPS_PRP(120630), HelperMethods.ReadUPS_PRP(21075), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        default:
                            // Not Handled
                            break;
                    }
                }
            }
            catch(Exception )
            {
            }
        }

        private PropertySheet _propertySheet;

        private IntPtr _parentWindowHandle;
    }
}
