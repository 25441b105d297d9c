/*
 * Groups a kind code, an offset, a length, flags and an untyped native pointer.
 */
using System;


namespace nsoftware.core
{
	internal struct NativeRegion
	{
		internal int Kind;
		internal uint Offset;
		internal uint Length;
		internal uint Flags;
		internal unsafe void* Pointer;
	}
}
