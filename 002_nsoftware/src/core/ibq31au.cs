/*
 * Describes a vendor credit by filling a 13-slot field table j in m(). The slots take fields
 * inherited from the base plus a cents amount created here. The constructor stores an ibq31co
 * owner in kw before calling m().
 */
#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
/// <summary>
///   Represents a VendorCredit in QuickBooks.
/// </summary>
  internal class ibq31au : ibq31l {
    /// <summary>
    ///   The state tag identifying this aggregate.
    /// </summary>
    internal override ibq31t a() {
      return ibq31t.a("VendorCredit");
    }

    /// <exclude />
    internal override int c() {
      return 11;
    }

    /// <exclude />
    internal override int b() {
      return 12;
    }

    /// <exclude />
    protected internal override void m() {
      // base.m() runs first. The lines after it size j at 12 + 1, so index 12, the value b()
      // returns, is the last slot, and all 13 slots are filled.
      base.m();

      ((ibq31c4) this).j = new ibq31b6[12 + 1];
      ((ibq31c4) this).k = 12 + 1;

      ((ibq31c4) this).j[0] = my;
      ((ibq31c4) this).j[1] = na;
      ((ibq31c4) this).j[2] = nb;
      ((ibq31c4) this).j[3] = nc;
      ((ibq31c4) this).j[4] = mz;
      ((ibq31c4) this).j[5] = base.vendorField;
      ((ibq31c4) this).j[6] = base.apAccountField;
      ((ibq31c4) this).j[7] = nd;
      // The credit amount is a cents field starting at 0, named Amount for callers but written as
      // the CreditAmount element.
      nf = new ibq31ab(this, 0, ibq31t.a("Amount"), ibq31t.a("CreditAmount"), 2, 2, 0);
      ((ibq31c4) this).j[8] = nf;
      ((ibq31c4) this).j[9] = ng;
      ((ibq31c4) this).j[10] = ne;
      ((ibq31c4) this).j[12] = ((ibq31dm) this).mw;
      ((ibq31c4) this).j[11] = nh;
    }

    /// <exclude />
    public ibq31au(object A_0, object A_1) : base(A_1) {
      // Any other kind of A_0 leaves kw untouched.
      if (A_0 is ibq31co) {
        kw = (ibq31co) A_0;
      }
      m();
    }
  }

}
