using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Defines a typical container for controls.
    /// The user can attach a custom StringFormat.
    /// </summary>
    public class BorderlessGroupBox : GroupBox
    {
        /// <summary>
        /// Formatting the caption of the GroupBox.
        /// </summary>
        public StringFormat StringFormat { get; set; }

        private System.ComponentModel.IContainer components = null;

        public BorderlessGroupBox()
        {
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The container takes ownership of this control, so it is disposed together with the
        /// container.
        /// </summary>
        public BorderlessGroupBox(System.ComponentModel.IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            container.Add(this);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Paints only the caption, above the display area, without drawing a border.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The caption is drawn 15 pixels above the display area's top edge, where a GroupBox
            // normally puts its caption; the base OnPaint is never called, so no border is drawn.
            int x = DisplayRectangle.X;
            int y = DisplayRectangle.Y - 15;
            // StringFormat starts as GenericDefault but can be set to null by the user, which
            // DrawString accepts as default formatting.
            e.Graphics.DrawString(Text, Font, Brushes.Black, x, y, StringFormat);
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released on an explicit dispose; the finalizer path
            // leaves them to the garbage collector.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            StringFormat = StringFormat.GenericDefault;
            components = new System.ComponentModel.Container();
        }
    }
}
