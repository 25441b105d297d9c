/*
 * Holds seven shared static ints set to 0 through 6 and a string h set to 1.0.2; the static
 * constructor assigns all of them once, before first use.
 */
namespace nsoftware.core {
	internal class ibq31ds
	{
		public static int a;
		public static int b;
		public static int c;
		public static int d;
		public static int e;
		public static int f;
		public static int g;
		public static nsoftware.core.j2cs.ibq31t h;

		static ibq31ds()
		{
			a = 0;
			b = 1;
			c = 2;
			d = 3;
			e = 4;
			f = 5;
			g = 6;
			h = nsoftware.core.j2cs.ibq31t.a("1.0.2");
		}

		public ibq31ds()
		{
		}
	}
}
