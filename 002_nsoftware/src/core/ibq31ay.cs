/*
 * An integer field that keeps the current value in yu and the starting value in yv, and reports a
 * change when they differ. It converts between yu and text, or an element.
 */
using System;

#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <exclude />
        internal class ibq31ay : ibq31b6 {
    internal int yu;
    internal int yv;
    internal ibq31ay() {
    }

    internal ibq31ay(object A_0, int A_1, ibq31t A_2, ibq31t A_3, int A_4, int A_5, int A_6) : base(A_0, A_2, A_3, A_4, A_5, A_6) {
      yu = A_1;
      yv = A_1;
    }

    internal void e(int A_0) {
      yu = A_0;
    }

    /// <summary>
    /// d(true) marks the field as set before the value is stored.
    /// </summary>
    internal virtual void a(int A_0) {
      d(true);
      e(A_0);
    }

    /// <exclude />
    internal override void b(ibq31t A_0) {
      if (A_0.c("")) {
        return;
      }
      int value;
      try {
        // Only FormatException is caught here. A number too large for int, such as "99999999999",
        // passes int.Parse's OverflowException out unchanged.
        value = int.Parse(ibq31t.a(A_0.b()));
      } catch (FormatException) {
        value = 0;
				throw new ibq31ej(105, ibq31t.a(ibq31t.a("Failure to parse integer "), A_0));
      }
      yu = value;
    }

    /// <exclude />
    internal override ibq31t e() {
      return ibq31t.a("" + yu);
    }

    internal int a() {
      return yu;
    }

    /// <exclude />
    internal override bool b() {
      // Changed means yu differs from yv, which the constructor sets; putting yu back to its
      // starting value counts as unchanged.
      return yu != yv;
    }

    /// <exclude />
    internal override ibq31t f() {
      // With yu 42 and a tag name of Qty, this yields "<Qty>42</Qty>".
      ibq31t result = ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), ab()), ibq31t.a(">"))) + yu +
        "</"), ab()), ibq31t.a(">"));
      return result;
    }
  }

}
