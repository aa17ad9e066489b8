// Stand-in for the host's RibbonButton.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class RibbonButton : RibbonItem
    {
        private object m_image, m_largeImage, m_toolTipImage;

        internal RibbonButton(Autodesk.Windows.RibbonItem item) : base(item) { }

        internal void SetImages(object image, object largeImage, object toolTipImage) { m_image = image; m_largeImage = largeImage; m_toolTipImage = toolTipImage; }

        public System.Windows.Media.ImageSource Image { get => (System.Windows.Media.ImageSource)m_image; set => m_image = value; }
        public System.Windows.Media.ImageSource LargeImage { get => (System.Windows.Media.ImageSource)m_largeImage; set => m_largeImage = value; }
        public System.Windows.Media.ImageSource ToolTipImage { get => (System.Windows.Media.ImageSource)m_toolTipImage; set => m_toolTipImage = value; }
    }
}
