/*
 * Finds the process that started a given process by asking ntdll for that process's basic
 * information record and reading its parent id field.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Revit.PrintHarness.PHUtility
{
    public static class PrintUtility
    {
        /// <summary>
        /// The sequential layout and pointer-sized fields give this struct the same field offsets
        /// as the native basic information record in both 32-bit and 64-bit processes, so the
        /// fields must stay in this order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ProcessBasicInformation
        {
            public System.IntPtr ExitStatus;
            public System.IntPtr PebBaseAddress;
            public System.IntPtr AffinityMask;
            public System.IntPtr BasePriority;
            public System.IntPtr UniqueProcessId;
            public System.IntPtr InheritedFromUniqueProcessId;
        }

        [DllImport("ntdll.dll")]
        private static extern int NtQueryInformationProcess(System.IntPtr processHandle, int processInformationClass,
            ref ProcessBasicInformation processInformation, int processInformationLength, out int returnLength);

        /// <summary>
        /// Id of the process that started the given one.
        /// </summary>
        public static int GetParentProcessId(int processId)
        {
            ProcessBasicInformation information = new ProcessBasicInformation();
            int returnLength;
            using (Process process = Process.GetProcessById(processId))
            {
                // Information class 0 asks for the basic information record, and the struct's own
                // size is passed as the buffer length.
                int status = NtQueryInformationProcess(process.Handle, 0, ref information, Marshal.SizeOf(information), out returnLength);
                // A nonzero status means the query failed, and the status becomes the exception's
                // code.
                if (status != 0)
                {
                    throw new System.ComponentModel.Win32Exception(status);
                }
            }
            // The process handle has already been released here, so only the filled struct is
            // read.
            return information.InheritedFromUniqueProcessId.ToInt32();
        }
    }
}
