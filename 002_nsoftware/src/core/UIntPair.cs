/*
 * Stores two private 32-bit unsigned values, first and second.
 */
namespace nsoftware.core
{
	internal struct UIntPair
	{
		private uint first;
		private uint second;
	}
}
