/*
 * Holds a money amount as a whole number of cents in the inherited yu. b(ibq31t) parses text such
 * as "12.34" into 1234, e() writes it back as "12.34", and f() wraps e() in an element named by
 * ab().
 */
using System;

#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <exclude />
        internal class ibq31ab : ibq31ay {
    /// <exclude />
    internal ibq31ab() {
    }

    /// <exclude />
    internal ibq31ab(object A_0, int A_1, ibq31t A_2, ibq31t A_3, int A_4, int A_5, int A_6) : base(A_0, A_1, A_2, A_3, A_4, A_5, A_6) {
    }

    /// <exclude />
    internal override void b(ibq31t A_0) {
      // When A_0.c("") is true, the stored cents are left unchanged.
      if (A_0.c("")) {
        return;
      }
      int cents;
      try {
	        ibq31t text = A_0.b();
	        int pointIndex = text.f(".");
	        if (pointIndex != -1) {
	          string fraction = text.a(pointIndex + 1);
	          // Pads a short fraction, so "12.5" becomes 1250; a longer fraction is truncated to cents.
	          fraction = fraction.PadRight(2, '0').Substring(0, 2);
	          cents = int.Parse(text.a(0, pointIndex) + fraction);
	        }
	        else {
	          // With no point the text is whole dollars, so "7" becomes 700.
	          cents = int.Parse(ibq31t.a(text)) * 100;
	        }
      } catch (Exception) {
        cents = 0;
	        // Any exception from the steps above is reported as error 106.
	        throw new ibq31ej(106, ibq31t.a(ibq31t.a(ibq31t.a("Failure to parse "), A_0), ibq31t.a(" as dollar amount.")));
      }
      yu = cents;
    }

    /// <exclude />
    private ibq31t b(int A_0) {
      int dollars = A_0 / 100;
      int cents = A_0 - (dollars * 100);
      ibq31t result;
      // Cents below 10 get a leading zero, so 1205 gives dollars 12, cents 5 and the text "12.05".
      if (cents > 9) {
	        result = ibq31t.a("" + dollars + "." + cents);
      }
      else {
	        result = ibq31t.a("" + dollars + ".0" + cents);
      }
      return result;
    }

    /// <exclude />
    internal override ibq31t e() {
      ibq31t result;
      if (yu >= 0) {
	        result = b(yu);
      }
      else {
	        // The magnitude is formatted and "-" is put in front, so -250 gives "-2.50". This
	        // keeps the dollars and cents that b computes non-negative.
	        result = ibq31t.a(ibq31t.a("-"), b(-yu));
      }
      return result;
    }

    /// <exclude />
    internal override ibq31t f() {
      return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), ab()), ibq31t.a(">")), e()), ibq31t.a("</")), ab()), ibq31t.a(">"));
    }
  }

}
