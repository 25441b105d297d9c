#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
/// <summary>
///   Represents a SalesOrder in QuickBooks.
/// </summary>
/// <include file='cslive.xml' path='docs/AggregateopTypes/*' />
  internal class ibq31cf : ibq31el {
    /// <summary>
    /// Manually-closed flag; the only boolean on a sales order that has a setter here.
    /// </summary>
    internal ibq31an wo;
    /// <summary>
    /// Fully-invoiced flag, exposed read-only.
    /// </summary>
    internal ibq31an wp;
    /// <summary>
    /// Purchase order number field.
    /// </summary>
    internal ibq31dn wq;
    /// <summary>
    /// Terms reference, readable and writable by name or by ListID.
    /// </summary>
    internal ibq31eo wr;
    /// <summary>
    /// Total amount in cents, exposed read-only.
    /// </summary>
    internal ibq31ab ws;

    /// <summary>
    ///   The state tag identifying this aggregate.
    /// </summary>
    internal override ibq31t a() {
      // Tag name used as the aggregate's XML element stem.
      return ibq31t.a("SalesOrder");
    }

    /// <exclude />
    internal override int c() {
      // Returns -1 for this aggregate, while the vendor credit returns 11.
      return -1;
    }

    /// <exclude />
    internal override int b() {
      // Highest field index; w() sizes the field table to this plus one.
      return 29;
    }

    /// <exclude />
    protected internal override void w() {
      // Base fields must exist before their references are copied into the table below.
      base.w();

      ((ibq31c4) this).j = new ibq31b6[29 + 1];
      ((ibq31c4) this).k = 29 + 1;

      // The customer reference is recreated here with different trailing arguments from the sales
      // receipt, so the base field set in base.w() is replaced before it is placed in the table.
      oc = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Customer"), ibq31t.a("CustomerRef"), 0, 1, 2);
      wo = new ibq31an(this, false, ibq31t.a("IsManuallyClosed"), ibq31t.a("IsManuallyClosed"), 1, 1, 2);
      // Fully-invoiced and the total amount take 2, 2, 0 where writable fields take 1, 1, 2,
      // matching that neither has a setter.
      wp = new ibq31an(this, false, ibq31t.a("IsFullyInvoiced"), ibq31t.a("IsFullyInvoiced"), 2, 2, 0);
      wq = new ibq31dn(this, ibq31t.a(""), ibq31t.a("PONumber"), ibq31t.a("PONumber"), 1, 1, 2);
      wr = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Terms"), ibq31t.a("TermsRef"), 1, 1, 2);
      // Unlike the other fields, the element name passed here differs from the property name in
      // spelling.
      ws = new ibq31ab(this, 0, ibq31t.a("Amount"), ibq31t.a("TotalAmount"), 2, 2, 0);
      mw = new ibq31u(this, ibq31t.a("Items"), ibq31t.a("Items Tag Undefined"), 0, 0, 2);

      ((ibq31c4) this).j[23] = wo;
      ((ibq31c4) this).j[24] = wp;
      ((ibq31c4) this).j[22] = ws;
      ((ibq31c4) this).j[0] = base.nx;
      ((ibq31c4) this).j[1] = base.ny;
      ((ibq31c4) this).j[2] = base.nz;
      ((ibq31c4) this).j[3] = base.oa;
      ((ibq31c4) this).j[4] = ob;
      ((ibq31c4) this).j[5] = oc;
      ((ibq31c4) this).j[8] = od;
      ((ibq31c4) this).j[7] = oe;
      ((ibq31c4) this).j[16] = of;
      ((ibq31c4) this).j[13] = og;
      ((ibq31c4) this).j[29] = ((ibq31dm) this).mw;
      mw.e(ibq31t.a("SalesOrderLine"));
      mw.f(ibq31t.a("SalesOrderLineGroup"));

      ((ibq31c4) this).j[10] = oh;
      ((ibq31c4) this).j[9] = oi;
      ((ibq31c4) this).j[17] = oj;
      ((ibq31c4) this).j[18] = ok;
      ((ibq31c4) this).j[19] = ol;
      ((ibq31c4) this).j[21] = om;
      ((ibq31c4) this).j[25] = oo;
      ((ibq31c4) this).j[26] = op;
      ((ibq31c4) this).j[27] = oq;
      ((ibq31c4) this).j[14] = os;
      ((ibq31c4) this).j[11] = wq;
      ((ibq31c4) this).j[12] = wr;
      ((ibq31c4) this).j[28] = ot;
      ((ibq31c4) this).j[20] = ou;
      ((ibq31c4) this).j[15] = ov;
      ((ibq31c4) this).j[6] = ow;
    }

    /// <exclude />
    public ibq31cf(object A_0, object A_1) : base(A_1) {
      // Only an owner of the expected type is kept; any other object leaves kw unassigned.
      if (A_0 is ibq31z) {
        kw = (ibq31z) A_0;
      }
      // Fields must be built before a version is applied.
      m();
      try {
        // Defaults the request version to 2.1; a rejected version is ignored so construction still
        // succeeds.
        aa(ibq31t.a("2.1"));
      } catch (ibq31dt) {
      }
    }

    /// <exclude />
    protected internal override void ad() {
      // Modifying requires version 3.0, although the message text says 2.1.
      if(!aq(ibq31t.a("3.0"))) {
	      throw new ibq31ej(752, ibq31t.a("QBXMLVersion must be 2.1 or higher to modify invoices."));
      }
    }

    /// <exclude />
    public override void aa(ibq31t A_0) {
      // Rejects a version that the shared version rule places below 2.1.
      if (!e(A_0, ibq31t.a("2.1"))) {
        throw new ibq31ej(999,
          ibq31t.a("The SalesOrder component requires that QBXMLVersion be 2.1 or higher."));
      }
      // Accepted versions are passed on to the base class.
      base.aa(A_0);
    }

    /// <summary>
    ///   The PONumber of the sales order.
    /// </summary>
    public ibq31t d() {
      // Returns the purchase order number as text.
      return wq.a();
    }

    /// <exclude />
    public void b(ibq31t A_0) {
      wq.e(A_0);
    }

    /// <summary>
    ///   The terms under which payment is due within the QuickBooks company file.
    /// </summary>
    public ibq31t g() {
      // Returns the terms value through c(), while k() returns it through a().
      return wr.c();
    }

    /// <exclude />
    public void a(ibq31t A_0) {
      wr.a(A_0);
    }

    /// <exclude />
    public ibq31t k() {
      // The other terms value; c() sets this one and a() sets the one g() returns.
      return wr.a();
    }

    /// <exclude />
    public void c(ibq31t A_0) {
      wr.d(A_0);
    }

    /// <summary>
    ///   The total amount of the sales order.
    /// </summary>
    public int e() {
      // Amount is held as whole cents, so 12.34 reads back as 1234.
      return ws.a();
    }

    /// <summary>
    ///   Indicates whether the Sales Order was fully invoiced.
    /// </summary>
    public bool f() {
      // Read from the order data; no setter is provided.
      return wp.a();
    }

    /// <summary>
    ///   Indicates whether the sales order has been manually closed.
    /// </summary>
    public bool l() {
      return wo.a();
    }

    /// <exclude />
    public void a(bool A_0) {
      // Uses b() on the flag, where the sales receipt uses a().
      wo.b(A_0);
    }
  }

}
