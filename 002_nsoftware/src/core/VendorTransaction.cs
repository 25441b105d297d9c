using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal abstract class ibq31l : ibq31d3
  {
    internal ibq31eo vendorField;
    internal ibq31eo apAccountField;
    public ibq31l(object owner) : base(owner)
    {
    }
    protected internal override void m()
    {
      base.m();
      vendorField = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Vendor"), ibq31t.a("VendorRef"), 0, 1, 2);
      apAccountField = new ibq31eo(this, ibq31t.a(""), ibq31t.a("APAccount"), ibq31t.a("APAccountRef"), 1, 1, 2);
      nd = new ibq31a2(this, ibq31t.a(""), ibq31t.a("TransactionDate"), ibq31t.a("TxnDate"), 0, 1, 2);
       apAccountField.q(ibq31t.a("2.0"));
    }
    public ibq31t g()
    {
      ibq31t result;
      result = vendorField.c();
      return result;
    }
    public void e(ibq31t value)
    {
      vendorField.a(value);
    }
    public ibq31t k()
    {
      ibq31t result;
      result = vendorField.a();
      return result;
    }
    public void d(ibq31t value)
    {
      vendorField.d(value);
    }
  }
}
