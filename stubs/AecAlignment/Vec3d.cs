// Stand-in for the alignment kernel's 3D vector (filled in by the kernel's calls).
namespace Aec.AlignmentCLR
{
    public class Vec3d
    {
        public Vec3d() { }
        public Vec3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
