using System;

namespace nsoftware.core
{
	/// <summary>
	/// Flags and seven key byte arrays, kept as separate parts.
	/// </summary>
	internal struct KeyComponents
	{
		internal uint Flags;
		internal byte[] Part1;
		internal byte[] Part2;
		internal byte[] Part3;
		internal byte[] Part4;
		internal byte[] Part5;
		internal byte[] Part6;
		internal byte[] Part7;
	}
}
