using System;
using System.Windows.Forms;

namespace Revit.PrintHarness
{
    /// <summary>
    /// This form will occurs while loading control data and render engine data
    /// It has a progress bar to indicate the progress percentage
    /// And can not be closed
    /// </summary>
    public partial class InitializeDataForm : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public InitializeDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set/get the max value of progress bar
        /// </summary>
        public int MaxValue
        {
            get { return progressBar.Maximum;}
            // Lowering Maximum below the current Value also lowers Value to match.
            set { progressBar.Maximum = value;}
        }
        /// <summary>
        /// Set/get the current value of progress bar
        /// </summary>
        public int Value
        {
            get { return progressBar.Value; }
            // Setting a value outside Minimum..Maximum throws ArgumentOutOfRangeException, so set
            // MaxValue first; the designer default is 10.
            set { progressBar.Value = value;}
        }

        // Set title bar close button disabled
        private const int SC_CLOSE = 0xF060;  
        /// <summary>
        /// Graying SC_CLOSE in the system menu disables the title bar close button.
        /// </summary>
        private const int MF_GRAYED = 0x0001; 
        /// <summary>
        /// Event for form load, set the close button of title bar disabled
        /// </summary>
        private void InitializeDataForm_Load(object sender, EventArgs e)
        {
            // get form system menu
            IntPtr hMenu = GetSystemMenu(this.Handle, false);  
            // disable close button
            EnableMenuItem(hMenu, SC_CLOSE, MF_GRAYED);  
        }
        /// <summary>
        /// GetSystemMenu
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        /// <summary>
        /// EnableMenuItem
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int EnableMenuItem(IntPtr hMenu, int wIDEnableItem, int wEnable);
    }
}
