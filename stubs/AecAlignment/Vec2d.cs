// Stand-in for the alignment kernel's 2D vector (filled in by the kernel's calls).
namespace Aec.AlignmentCLR
{
    public class Vec2d
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
