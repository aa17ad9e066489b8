// Stand-in for the alignment kernel's status codes.
namespace Aec.AlignmentCLR
{
    public enum StatusCode { Ok = 0, Warning = 1, OutOfRange = 2, InvalidInput = 3 }
}
