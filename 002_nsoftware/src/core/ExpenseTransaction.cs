using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal abstract class ibq31d3 : ibq31dm
  {
    internal ibq31dn my;
    internal ibq31dn na;
    internal ibq31dn nb;
    internal ibq31dn nc;
    internal ibq31a2 nd;
    internal ibq31dn ne;
    internal ibq31dn ng;
    internal ibq31ay mz;
    internal ibq31ab nf;
    internal ibq31ac nh;
    public ibq31d3(object owner) : base(owner)
    {
    }
    protected internal override void m()
    {
      my = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Id"), ibq31t.a("TxnID"), 2, 0, 0);
      na = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeCreated"), ibq31t.a("TimeCreated"), 2, 2, 0);
      nb = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeModified"), ibq31t.a("TimeModified"), 2, 2, 0);
      nc = new ibq31dn(this, ibq31t.a(""), ibq31t.a("EditSequence"), ibq31t.a("EditSequence"), 2, 0, 0, 16);
      mz = new ibq31ay(this, 0, ibq31t.a("TransactionNumber"), ibq31t.a("TxnNumber"), 2, 2, 0);
      ng = new ibq31dn(this, ibq31t.a(""), ibq31t.a("RefNumber"), ibq31t.a("RefNumber"), 1, 1, 2, 20);
      mw = new ibq31j(this, ibq31t.a("Items"), ibq31t.a("Items Tag Undefined"), 1, 1, 2);
      nh = new ibq31ac(this, ibq31t.a("Expenses"), ibq31t.a("Expenses Tag Undefined"), 1, 1, 2);
      ne = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Memo"), ibq31t.a("Memo"), 1, 1, 2, 4095);
    }
    public ibq31t s()
    {
      ibq31t result;
      result = my.a();
      return result;
    }
    public ibq31t t()
    {
      ibq31t result;
      result = nd.a();
      return result;
    }
    public void h(ibq31t value)
    {
      nd.e(value);
    }
    public ibq31t o()
    {
      ibq31t result;
      result = ne.a();
      return result;
    }
    public void g(ibq31t value)
    {
      ne.e(value);
    }
    public ibq31t p()
    {
      ibq31t result;
      result = ng.a();
      return result;
    }
    public void f(ibq31t value)
    {
      ng.e(value);
    }
    public int q()
    {
      int result;
      result = nf.a();
      return result;
    }
    public int r()
    {
      int result;
      result = nh.u();
      return result;
    }
    public void l(int count)
    {
      nh.a(count);
    }
    public void f(int index, ibq31t value)
    {
      nh.e(index, ibq31t.a("AccountRef"), value);
    }
    public ibq31t a(int index)
    {
      ibq31t result;
      result = nh.b(index, ibq31t.a("AccountRef"));
      return result;
    }
    public void b(int index, int value)
    {
      nh.b(index, ibq31t.a("Amount"), value);
    }
    public int j(int index)
    {
      int result;
      result = nh.d(index, ibq31t.a("Amount"));
      return result;
    }
    public void e(int index, ibq31t value)
    {
      nh.a(index, ibq31t.a("Memo"), value);
    }
    public ibq31t h(int index)
    {
      ibq31t result;
      result = nh.e(index, ibq31t.a("Memo"));
      return result;
    }
    public void c(int index, ibq31t value)
    {
      nh.e(index, ibq31t.a("CustomerRef"), value);
    }
    public ibq31t b(int index)
    {
      ibq31t result;
      result = nh.b(index, ibq31t.a("CustomerRef"));
      return result;
    }
    public void b(int index, ibq31t value)
    {
      nh.e(index, ibq31t.a("ClassRef"), value);
    }
    public ibq31t d(int index)
    {
      ibq31t result;
      result = nh.b(index, ibq31t.a("ClassRef"));
      return result;
    }
    public void d(int index, ibq31t value)
    {
      nh.c(index, ibq31t.a("AccountRef"), value);
    }
    public ibq31t c(int index)
    {
      ibq31t result;
      result = nh.f(index, ibq31t.a("AccountRef"));
      return result;
    }
    public void a(int index, ibq31t value)
    {
      nh.c(index, ibq31t.a("CustomerRef"), value);
    }
    public ibq31t i(int index)
    {
      ibq31t result;
      result = nh.f(index, ibq31t.a("CustomerRef"));
      return result;
    }
    public void g(int index, ibq31t value)
    {
      nh.c(index, ibq31t.a("ClassRef"), value);
    }
    public ibq31t k(int index)
    {
      ibq31t result;
      result = nh.f(index, ibq31t.a("ClassRef"));
      return result;
    }
    internal override void a(ibq31t listName, ibq31t propertyName, ibq31t value, int index)
    {
      if (listName.e("Expenses"))
      {
        nh.d(index, propertyName, value);
      }
      else
      {
        base.a(listName, propertyName, value, index);
      }
    }
    internal override ibq31t a(ibq31t listName, ibq31t propertyName, int index)
    {
      ibq31t value;
      if (listName.e("Expenses"))
      {
        try
        {
          value = nh.a(index, propertyName);
        }
        catch (ibq31ej)
        {
          value = nh.c(index, propertyName);
        }
      }
      else
      {
        value = base.a(listName, propertyName, index);
      }
      return value;
    }
  }
}
