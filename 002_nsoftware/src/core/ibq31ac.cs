/*
 * Describes an expense line. It supplies the tags that open and close the line when it is added or
 * modified, and registers its seven fields in the constructor. It names its element ExpenseLineAdd
 * or ExpenseLineRet, depending on y().
 */
#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <exclude />
        internal class ibq31ac : ibq31a7 {
    /// <exclude />
    protected internal override ibq31t a() {
      return ibq31t.a("<ExpenseLineAdd>");
    }

    /// <exclude />
    protected internal override ibq31t c() {
      return ibq31t.a("</ExpenseLineAdd>");
    }

    /// <exclude />
    protected internal override ibq31t i() {
      return ibq31t.a("<ExpenseLineMod>");
    }

    /// <exclude />
    protected internal override ibq31t h() {
      return ibq31t.a("</ExpenseLineMod>");
    }

    /// <exclude />
    internal ibq31ac(object A_0, ibq31t A_1, ibq31t A_2, int A_3, int A_4, int A_5) : base(A_0, A_1, A_2, A_3, A_4, A_5) {
      // Each call registers one field with a kind from ibq31ds, a caller-facing name, an XML
      // element name and four integers. Only LineId starts with 2 followed by zeros; the others
      // share 1, 1, 2.
      a(ibq31ds.c, ibq31t.a("LineId"), ibq31t.a("TxnLineID"), 2, 0, 0, 0);
      a(ibq31ds.a, ibq31t.a("Account"), ibq31t.a("AccountRef"), 1, 1, 2, 0);
      a(ibq31ds.b, ibq31t.a("Amount"), ibq31t.a("Amount"), 1, 1, 2, 0);
      a(ibq31ds.c, ibq31t.a("Memo"), ibq31t.a("Memo"), 1, 1, 2, 4095);
      a(ibq31ds.a, ibq31t.a("Customer"), ibq31t.a("CustomerRef"), 1, 1, 2, 0);
      a(ibq31ds.a, ibq31t.a("Class"), ibq31t.a("ClassRef"), 1, 1, 2, 0);
      a(ibq31ds.c, ibq31t.a("BillableStatus"), ibq31t.a("BillableStatus"), 1, 1, 2, 100);
      v().d(ibq31t.a("2.0"));
    }

    /// <exclude />
    public ibq31t b(bool A_0) {
      return ibq31t.a(A_0 ? "ExpenseLineAdd" : "ExpenseLineRet");
    }

    /// <exclude />
    internal override ibq31t g() {
      // True from y() selects ExpenseLineAdd and false selects ExpenseLineRet, the same mapping as
      // the static a(bool).
      return b(y());
    }

    /// <exclude />
    public static ibq31t a(bool A_0) {
      return ibq31t.a(A_0 ? "ExpenseLineAdd" : "ExpenseLineRet");
    }
  }

}
