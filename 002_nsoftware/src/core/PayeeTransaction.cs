using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal abstract class ibq31cc : ibq31d3
  {
    internal ibq31eo payeeField;
    internal ibq31eo accountField;
    internal override int c()
    {
      int result;
      result = 11;
      return result;
    }
    internal override int b()
    {
      int result;
      result = 12;
      return result;
    }
    protected internal override void m()
    {
      ((ibq31c4)this).j = new ibq31b6[13];
      ((ibq31c4)this).k = 13;
      base.m();
      payeeField = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Payee"), ibq31t.a("PayeeEntityRef"), 0, 2, 2);
      accountField = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Account"), ibq31t.a("AccountRef"), 0, 2, 2);
      nd = new ibq31a2(this, ibq31t.a(""), ibq31t.a("TransactionDate"), ibq31t.a("TxnDate"), 0, 2, 2);
      nf = new ibq31ab(this, 0, ibq31t.a("Amount"), ibq31t.a("Amount"), 2, 2, 0);
      ((ibq31c4)this).j[0] = my;
      ((ibq31c4)this).j[4] = mz;
      ((ibq31c4)this).j[6] = payeeField;
      ((ibq31c4)this).j[5] = accountField;
      ((ibq31c4)this).j[9] = ng;
      ((ibq31c4)this).j[7] = nd;
      ((ibq31c4)this).j[11] = nh;
      ((ibq31c4)this).j[12] = mw;
      ((ibq31c4)this).j[8] = nf;
      ((ibq31c4)this).j[10] = ne;
      ((ibq31c4)this).j[1] = na;
      ((ibq31c4)this).j[2] = nb;
      ((ibq31c4)this).j[3] = nc;
    }
    public ibq31cc(object owner) : base(owner)
    {
      m();
    }
    public ibq31t f()
    {
      ibq31t result;
      result = payeeField.c();
      return result;
    }
    public void a(ibq31t value)
    {
      payeeField.a(value);
    }
    public ibq31t g()
    {
      ibq31t result;
      result = payeeField.a();
      return result;
    }
    public void d(ibq31t value)
    {
      payeeField.d(value);
    }
    public ibq31t d()
    {
      ibq31t result;
      result = accountField.c();
      return result;
    }
    public void c(ibq31t value)
    {
      accountField.a(value);
    }
    public ibq31t e()
    {
      ibq31t result;
      result = accountField.a();
      return result;
    }
    public void b(ibq31t value)
    {
      accountField.d(value);
    }
  }
}
