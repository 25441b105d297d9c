/*
 * Groups a raw byte pointer with an ownership flag and an ibq31aq reference.
 */
namespace nsoftware.core
{
	internal struct BufferState
	{
		private unsafe byte* data;
		private bool owned;
		private ibq31aq owner;
	}
}
