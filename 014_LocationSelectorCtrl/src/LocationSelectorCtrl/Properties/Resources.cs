namespace LocationSelectorCtrl.Properties {
    
    
    /// <summary>
    /// The control's own resources, read from Resources.resx. TimeZonesImage maps the world, one pixel
    /// a degree from 180 W and 90 N, to time zones: red = (offset in hours + 12) * 10.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("LocationSelectorCtrl.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap TimeZonesImage {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("TimeZonesImage")));
            }
        }
    }
}
