// Stand-in for the custom-drawn tab control library: a TabControl whose DisplayStyleProvider
// keeps the drawing settings the dialog sets (the plain TabControl draws the tabs).
using System.Drawing;

namespace System.Windows.Forms
{
    public class CustomTabControl : TabControl
    {
        public CustomTabControl()
        {
            DisplayStyleProvider = new TabStyleProvider(this);
        }

        public TabStyleProvider DisplayStyleProvider { get; private set; }
    }

    public class TabStyleProvider
    {
        private readonly TabControl _tabControl;

        public TabStyleProvider(TabControl tabControl)
        {
            _tabControl = tabControl;
        }

        /// <summary>
        /// Only HotTrack and Padding reach the control; these colours and the other settings are
        /// only kept, not painted as in the library.
        /// </summary>
        public Color BorderColor { get; set; }
        public Color BorderColorHot { get; set; }
        public Color BorderColorSelected { get; set; }
        public Color CloserColor { get; set; }
        public Color FocusColor { get; set; }
        public bool FocusTrack { get; set; }
        public bool HotTrack { get { return _tabControl.HotTrack; } set { _tabControl.HotTrack = value; } }
        public ContentAlignment ImageAlign { get; set; }
        public float Opacity { get; set; }
        public int Overlap { get; set; }
        public System.Drawing.Point Padding { get { return _tabControl.Padding; } set { _tabControl.Padding = value; } }
        public int Radius { get; set; }
        public bool ShowTabCloser { get; set; }
        public Color TextColor { get; set; }
        public Color TextColorDisabled { get; set; }
        public Color TextColorSelected { get; set; }
    }
}
