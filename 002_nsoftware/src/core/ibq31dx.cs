/*
 * Computes a running-sum checksum over the printable characters of a string, and checks an
 * expected value against the checksum's decimal text, throwing error 999 when they differ.
 */
namespace nsoftware.core {
	using nsoftware.core.j2cs;

	internal class ibq31dx {
		internal static int a(ibq31t data) {
			int[] weights = new int[12];
			weights[0] = 0;
			weights[1] = 0;
			weights[2] = 0;
			weights[3] = 0;
			weights[4] = 0;
			weights[5] = 0;
			weights[6] = 0;
			weights[7] = 0;
			weights[8] = 0;
			weights[9] = 0;
			weights[10] = 0;
			weights[11] = 0;
			int sum1 = 1;
			int sum2 = 0;
			int index, ch;
			for (index = 0; index < data.d(); index++) {
				ch = data.b(index);
				// Characters below 32 or above 127 are skipped and change neither sum.
				if (ch < 32 || ch > 127) continue;
				sum1 = (sum1 + (ch ^ weights[index % weights.Length])) % 65521;
				sum2 = (sum2 + sum1) % 65521;
			}
			// Empty or fully skipped input leaves sum1 at 1 and sum2 at 0, giving 4096.
			return (sum1 << 12) + sum2;
		} // a()

		internal static void a(ibq31t data, ibq31t expected) {
			int checksum = a(data);
			// The checksum is compared as decimal text, not as a number.
			ibq31t computed = ibq31t.a(checksum + "");
			if(!computed.c(ibq31t.a(expected))) {
				throw new ibq31ej(999, ibq31t.a("Checksum mismatch."));
			}
		} // a()
	} // ibq31dx

}
