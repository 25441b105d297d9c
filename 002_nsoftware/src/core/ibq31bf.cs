#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
/// <summary>
///   Represents a SalesReceipt in QuickBooks.
/// </summary>
/// <include file='cslive.xml' path='docs/AggregateopTypes/*' />
  internal class ibq31bf : ibq31el {
    /// <summary>
    /// Total amount in cents, read-only.
    /// </summary>
    internal ibq31ab wt;
    /// <summary>
    /// Deposit account reference, by name or ListID.
    /// </summary>
    internal ibq31eo wu;
    /// <summary>
    /// Check number limited by the trailing argument 25.
    /// </summary>
    internal ibq31dn wv;
    /// <summary>
    /// Payment method reference, by name or ListID.
    /// </summary>
    internal ibq31eo ww;
    /// <summary>
    /// Pending flag, readable and writable.
    /// </summary>
    internal ibq31an wx;

    /// <summary>
    ///   The state tag identifying this aggregate.
    /// </summary>
    internal override ibq31t a() {
      // Tag name used as the aggregate's XML element stem.
      return ibq31t.a("SalesReceipt");
    }

    /// <exclude />
    internal override int b() {
      // Highest field index; the table below holds 30 slots.
      return 29;
    }

    /// <exclude />
    internal override int c() {
      // Returns -1 here as for the sales order.
      return -1;
    }

    /// <exclude />
    protected internal override void w() {
      // Base fields must exist before they are placed in the table.
      base.w();

      ((ibq31c4) this).j = new ibq31b6[29 + 1];
      ((ibq31c4) this).k = 29 + 1;

      // Replaces the base customer reference with a version built with 1, 2, 2 before it is placed
      // in slot 5.
      oc = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Customer"), ibq31t.a("CustomerRef"), 1, 2, 2);
      wt = new ibq31ab(this, 0, ibq31t.a("TotalAmount"), ibq31t.a("TotalAmount"), 2, 2, 0);
      wu = new ibq31eo(this, ibq31t.a(""), ibq31t.a("DepositToAccount"), ibq31t.a("DepositToAccountRef"), 1, 2,
        2);
      // The extra argument caps check number length at 25.
      wv = new ibq31dn(this, ibq31t.a(""), ibq31t.a("CheckNumber"), ibq31t.a("CheckNumber"), 1, 2, 2, 25);
      ww = new ibq31eo(this, ibq31t.a(""), ibq31t.a("PaymentMethod"), ibq31t.a("PaymentMethodRef"), 1, 2, 2);
      wx = new ibq31an(this, false, ibq31t.a("IsPending"), ibq31t.a("IsPending"), 1, 2, 2);
      ((ibq31c4) this).j[0] = base.nx;
      ((ibq31c4) this).j[1] = base.ny;
      ((ibq31c4) this).j[2] = base.nz;
      ((ibq31c4) this).j[3] = base.oa;
      ((ibq31c4) this).j[4] = ob;
      ((ibq31c4) this).j[5] = oc;
      ((ibq31c4) this).j[28] = wu;
      ((ibq31c4) this).j[8] = od;
      ((ibq31c4) this).j[7] = oe;
      ((ibq31c4) this).j[16] = of;
      ((ibq31c4) this).j[14] = og;
      mw = new ibq31df(this, ibq31t.a("Items"), ibq31t.a("Items Tag Undefined"), 0, 2, 2);
      ((ibq31c4) this).j[29] = ((ibq31dm) this).mw;
      ((ibq31df) mw).e(ibq31t.a("SalesReceiptLine"));
      ((ibq31df) mw).f(ibq31t.a("SalesReceiptLineGroup"));

      ((ibq31c4) this).j[10] = oh;
      ((ibq31c4) this).j[9] = oi;
      ((ibq31c4) this).j[17] = oj;
      ((ibq31c4) this).j[19] = ok;
      ((ibq31c4) this).j[20] = ol;
      ((ibq31c4) this).j[22] = om;
      ((ibq31c4) this).j[23] = wt;
      ((ibq31c4) this).j[24] = oo;
      ((ibq31c4) this).j[25] = op;
      ((ibq31c4) this).j[26] = oq;
      ((ibq31c4) this).j[15] = os;
      ((ibq31c4) this).j[11] = wx;
      ((ibq31c4) this).j[12] = wv;
      ((ibq31c4) this).j[13] = ww;
      ((ibq31c4) this).j[27] = ot;
      ((ibq31c4) this).j[21] = ou;
      ((ibq31c4) this).j[18] = ov;
      ((ibq31c4) this).j[6] = ow;
    }

    /// <exclude />
    public ibq31bf(object A_0, object A_1) : base(A_1) {
      // Only an owner of the expected type is kept; no default version is set, unlike the sales
      // order.
      if (A_0 is ibq31c1) {
        kw = (ibq31c1) A_0;
      }
      // Builds the field table.
      m();
    }

    /// <summary>
    ///   The total amount of the SalesReceipt.
    /// </summary>
    public int k() {
      // Total in cents, for example 1999 for 19.99.
      return wt.a();
    }

    /// <summary>
    ///   The account in which this SalesReceipt was deposited.
    /// </summary>
    /// <remarks>
    ///   This is the name of the account, exactly as it appears in QuickBooks.</remarks>
    public ibq31t f() {
      // Account name, exactly as in the company file.
      return wu.a();
    }

    /// <exclude />
    public void a(ibq31t A_0) {
      // d() sets the name and a() sets the ListID, the reverse of the getter letters.
      wu.d(A_0);
    }

    /// <summary>
    ///   The ListID of the deposit to account recorded in the file.
    /// </summary>
    public ibq31t l() {
      // ListID of the deposit account.
      return wu.c();
    }

    /// <exclude />
    public void c(ibq31t A_0) {
      wu.a(A_0);
    }

    /// <exclude />
    public ibq31t d() {
      // Check number text.
      return wv.a();
    }

    /// <exclude />
    public void b(ibq31t A_0) {
      wv.e(A_0);
    }

    /// <summary>
    ///   The PaymentMethod for the SalesReceipt.
    /// </summary>
    public ibq31t o() {
      // Payment method by name.
      return ww.a();
    }

    /// <exclude />
    public void e(ibq31t A_0) {
      ww.d(A_0);
    }

    /// <summary>
    ///   The PaymentMethodRef from QuickBooks.
    /// </summary>
    public ibq31t g() {
      // Payment method ListID.
      return ww.c();
    }

    /// <exclude />
    public void d(ibq31t A_0) {
      ww.a(A_0);
    }

    /// <summary>
    ///   Indicate whether or not the sales receipt is pending invoicing.
    /// </summary>
    /// <remarks>
    ///   Indicate whether or not the sales receipt is in a pending state.
    ///   False if the transaction has been "cleared" from the register.
    /// </remarks>
    public bool e() {
      // False once the transaction has cleared the register.
      return wx.a();
    }

    /// <exclude />
    public void a(bool A_0) {
      // a() marks the field as set before storing the value.
      wx.a(A_0);
    }
  }
}
