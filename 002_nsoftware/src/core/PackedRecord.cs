/*
 * Holds four uint values, the first three each followed by a ushort tag.
 */
namespace nsoftware.core
{
	internal struct PackedRecord
	{
		internal uint First;
		internal ushort FirstTag;
		internal uint Second;
		internal ushort SecondTag;
		internal uint Third;
		internal ushort ThirdTag;
		internal uint Fourth;
	}
}
