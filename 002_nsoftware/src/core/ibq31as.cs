/*
 * Describes a journal line whose element name carries the text in zk. A zk of "Debit" gives
 * <JournalDebitLine>, </JournalDebitLine> and JournalDebitLine from a(), c() and g().
 */
#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <exclude />
        internal class ibq31as : ibq31a7 {
    internal ibq31t zk;

    /// <exclude />
    protected internal override ibq31t a() {
      return ibq31t.a(ibq31t.a(ibq31t.a("<Journal"), zk), ibq31t.a("Line>"));
    }

    /// <exclude />
    protected internal override ibq31t c() {
      return ibq31t.a(ibq31t.a(ibq31t.a("</Journal"), zk), ibq31t.a("Line>"));
    }

    /// <exclude />
    internal ibq31as(object A_0, ibq31t A_1, ibq31t A_2, int A_3, int A_4, int A_5, ibq31t A_6) : base(A_0, A_1, A_2, A_3, A_4, A_5) {
      // zk is "" while the fields are registered and takes A_6 only on the constructor's last
      // line.
      zk = ibq31t.a("");
      a(ibq31ds.c, ibq31t.a("LineId"), ibq31t.a("TxnLineID"), 2, 0, 0, 0);
      // Account and Amount pass 0 as the first integer here, where the expense line passes 1.
      a(ibq31ds.a, ibq31t.a("Account"), ibq31t.a("AccountRef"), 0, 1, 2, 0);
      a(ibq31ds.b, ibq31t.a("Amount"), ibq31t.a("Amount"), 0, 1, 2, 0);
      a(ibq31ds.c, ibq31t.a("Memo"), ibq31t.a("Memo"), 1, 1, 2, 4095);
      a(ibq31ds.a, ibq31t.a("Entity"), ibq31t.a("EntityRef"), 1, 1, 2, 0);
      a(ibq31ds.a, ibq31t.a("Class"), ibq31t.a("ClassRef"), 1, 1, 2, 0);
      a(ibq31ds.c, ibq31t.a("BillableStatus"), ibq31t.a("BillableStatus"), 1, 1, 2, 100);
      // This passes "3.0" to v().d, where the expense line passes "2.0".
      v().d(ibq31t.a("3.0"));
      zk = A_6;
    }

    /// <exclude />
    internal override ibq31t g() {
      return ibq31t.a(ibq31t.a(ibq31t.a("Journal"), zk), ibq31t.a("Line"));
    }
  }

}
