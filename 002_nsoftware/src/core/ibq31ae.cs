/*
 * A plain holder for two integers, a and b.
 */
using nsoftware.core.j2cs;
namespace nsoftware.core {
	internal class ibq31ae {
		public int a;
		public int b;

		public ibq31ae(int first, int second) {
			a = first;
			b = second;
		}
	}
}
