// Stand-in for the host's Color.

namespace Autodesk.Revit.DB
{
    public class Color : APIObject
    {
        public Color(byte red, byte green, byte blue) { Red = red; Green = green; Blue = blue; IsValid = true; }
        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }
        public bool IsValid { get; }
        private Color() { }
    }
}
