/*
 * P/Invoke declarations for kernel32's RtlMoveMemory byte copy and for GetLastError; they load
 * only on Windows.
 */
using System.Runtime.InteropServices;

namespace nsoftware.core {
	internal class NativeMethods {
		[DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
		internal static extern unsafe int RtlMoveMemory(byte* Destination, byte* Source, int Length);
		[DllImport("kernel32.dll", EntryPoint = "GetLastError")]
		internal static extern int GetLastError();
	}
}
