/*
 * Callback contract that reports errors as a code with a description, and also reports status
 * messages.
 */
namespace nsoftware.core
{
	internal interface IStatusEvents
	{
		void OnError(int code, j2cs.ibq31t description);

		void OnStatus(j2cs.ibq31t message);
	}
}
