// Stand-in for the analysis utilities library's time-zone manager: looks a location up on the
// reference bitmap of time zones, whose red channel holds (offset in hours + 12) * 10.
using System;
using System.Drawing;

namespace EcotectUtilities
{
    public class ETimeZoneManager
    {
        private static Bitmap s_referenceBitmap;

        public static void setReferenceBitmap(Bitmap bitmap)
        {
            s_referenceBitmap = bitmap;
        }

        public double CalculateTimeZone(double latitude, double longitude)
        {
            // Without a reference bitmap, the nominal zone of the longitude.
            if (s_referenceBitmap == null)
                return Math.Round(longitude / 15.0);
            lock (s_referenceBitmap)
            {
                int x = (int)((longitude + 180.0) / 360.0 * s_referenceBitmap.Width);
                int y = (int)((90.0 - latitude) / 180.0 * s_referenceBitmap.Height);
                x = Math.Max(0, Math.Min(s_referenceBitmap.Width - 1, x));
                y = Math.Max(0, Math.Min(s_referenceBitmap.Height - 1, y));
                return s_referenceBitmap.GetPixel(x, y).R / 10.0 - 12.0;
            }
        }
    }
}
