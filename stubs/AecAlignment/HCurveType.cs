// Stand-in for the alignment kernel's horizontal curve types.
namespace Aec.AlignmentCLR
{
    public enum HCurveType { unknown, line, arc, spiral }
}
