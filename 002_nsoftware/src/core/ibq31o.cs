/*
 * An enumerated field. yu is an index into yw, the table of names for values 0..yx, so text is
 * read by name or by number and written as the matching name. a(int) and b(ibq31t) both reject
 * indexes outside 0..yx with error 104.
 */
using System;

#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <exclude />
        internal class ibq31o : ibq31ay {
    internal ibq31t[] yw;
    /// <summary>
    /// Highest legal value.
    /// </summary>
    internal int yx;
    internal ibq31o(object A_0, int A_1, ibq31t A_2, ibq31t A_3, int A_4, int A_5, int A_6, int A_7) : base(A_0, A_1, A_2, A_3, A_4, A_5, A_6) {
      // There is one slot for each value 0..A_7. Slot 0 starts as "", and the rest stay null until
      // a(ibq31t, int) fills them.
      yw = new ibq31t[A_7 + 1];
      yw[0] = ibq31t.a("");
      yx = A_7;
    }

    /// <summary>
    /// Registers a name for one value; the index must be within 0..yx.
    /// </summary>
    internal void a(ibq31t A_0, int A_1) {
      yw[A_1] = A_0;
    }

    /// <exclude />
    internal override ibq31t e() {
      ibq31t result;
      // yu can be out of range here, for example from the constructor's A_1, and then the returned
      // text is an error message instead of a name.
      if (yu < 0 || yu > yx) {
	        result = ibq31t.a("Internal error! Malformed enumerated field!");
        return result;
      }
      result = yw[yu];
      return result;
    }

    /// <exclude />
    internal override void a(int A_0) {
      // Rejects values outside 0..yx with error 104 before marking set.
      if (A_0 < 0 || A_0 > yx) {
				throw new ibq31ej(104, ibq31t.a(ibq31t.a("Illegal value " + A_0 + " for enumerated field "), ab()));
      }
      d(true);
      e(A_0);
    }

    /// <exclude />
    internal override void b(ibq31t A_0) {
      if (A_0.c("")) {
        return;
      }
      bool found = false;
      // Every slot up to yx is compared, so each should have been named first. If two slots share
      // a name, the later index wins.
      for (int index = 0; index < yx + 1; index++) {
        if (yw[index].c(ibq31t.a(A_0))) {
          found = true;
          yu = index;
        }
      }
      if (!found) {
        try {
          // When no name matches, the digits are taken as the index, so "2" gives 2.
          yu = int.Parse(ibq31t.a(A_0.b()));
        } catch (FormatException) {
          yu = 0;
	          throw new ibq31ej(104,
		            ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("Unrecognized value "), A_0), ibq31t.a(" in enumerated field ")), ab()));
        }
      }
      // A number outside 0..yx, such as "7" when yx is 3, fails here with error 104.
      if (yu < 0 || yu > yx) {
				throw new ibq31ej(104, ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("Illegal value "), A_0), ibq31t.a(" for enumerated field ")), ab()));
      }
    }

    /// <exclude />
    internal override ibq31t f() {
      return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), ab()), ibq31t.a(">")), e()), ibq31t.a("</")), ab()), ibq31t.a(">"));
    }
  }

}
