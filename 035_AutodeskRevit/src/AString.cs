/*
 * Eight-byte value type; Delete hands a pointer to Module1.op_Delete.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AString
{
	private long m_value;

	public static unsafe void Delete(AString* pObject) { Module1.op_Delete(pObject); }
}
