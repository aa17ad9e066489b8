// Stand-in for the host's ButtonData.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public abstract class ButtonData : RibbonItemData
    {
        // Images are kept as object so that the class loads where the UI framework is absent.
        private object m_image, m_largeImage, m_toolTipImage;

        protected ButtonData(string name, string text) : base(name, text) { }

        public System.Windows.Media.ImageSource Image { get => (System.Windows.Media.ImageSource)m_image; set => m_image = value; }
        public System.Windows.Media.ImageSource LargeImage { get => (System.Windows.Media.ImageSource)m_largeImage; set => m_largeImage = value; }
        public System.Windows.Media.ImageSource ToolTipImage { get => (System.Windows.Media.ImageSource)m_toolTipImage; set => m_toolTipImage = value; }

        internal void CopyImages(RibbonButton button) => button.SetImages(m_image, m_largeImage, m_toolTipImage);
    }
}
