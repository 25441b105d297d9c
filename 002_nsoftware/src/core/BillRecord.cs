/*
 * Defines the "Bill" record type. m() runs the base setup, then fills a 15-slot field table j with
 * inherited fields plus a new due-date field ni and terms field nj, filling each slot once. The
 * constructor keeps the component as kw only when it is an ibq31c8, then calls m(). The public
 * methods read and write ni and nj.
 */
namespace nsoftware.core
{
	internal partial class ibq31c7 : ibq31l
	{
		internal ibq31a2 ni;	// DueDate
		internal ibq31eo nj;	// Terms
		internal override j2cs.ibq31t a()
		{
			return j2cs.ibq31t.a("Bill");
		}
		internal override int c()
		{
			return 13;
		}
		internal override int b()
		{
			return 14;
		}
		protected internal override void m()
		{
			base.m();
			((ibq31c4)this).j = new ibq31b6[15];
			((ibq31c4)this).k = 15;
			((ibq31c4)this).j[0] = my;
			((ibq31c4)this).j[1] = na;
			((ibq31c4)this).j[2] = nb;
			((ibq31c4)this).j[3] = nc;
			((ibq31c4)this).j[4] = mz;
			((ibq31c4)this).j[5] = base.vendorField;
			((ibq31c4)this).j[7] = nd;
			((ibq31c4)this).j[6] = base.apAccountField;
			// ni and nj exist only after m() runs. Each must be created before its slot is
			// assigned, because the slot stores the reference the field holds at that moment.
			ni = new ibq31a2(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("DueDate"), j2cs.ibq31t.a("DueDate"), 1, 1, 2);
			((ibq31c4)this).j[8] = ni;
			// Any value nf had from base.m() is overwritten here, before slot 9 takes it.
			nf = new ibq31ab(this, 0, j2cs.ibq31t.a("Amount"), j2cs.ibq31t.a("AmountDue"), 2, 2, 0);
			((ibq31c4)this).j[9] = nf;
			((ibq31c4)this).j[10] = ng;
			nj = new ibq31eo(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("Terms"), j2cs.ibq31t.a("TermsRef"), 1, 1, 2);
			((ibq31c4)this).j[11] = nj;
			((ibq31c4)this).j[12] = ne;
			((ibq31c4)this).j[14] = ((ibq31dm)this).mw;
			((ibq31c4)this).j[13] = nh;
		}
		public ibq31c7(object component, object context)
			: base(context)
		{
			if (component is ibq31c8) {
				kw = ((ibq31c8)component);
			}
			m();
		}
		protected internal override void ad()
		{
			// Throws code 752 whenever aq("3.0") returns false.
			if (!aq(j2cs.ibq31t.a("3.0"))) {
				throw new ibq31ej(752, j2cs.ibq31t.a("QBXMLVersion must be 2.1 or higher to modify invoices."));
			}
		}
		public j2cs.ibq31t f()
		{
			return ni.a();
		}
		public void a(j2cs.ibq31t value)
		{
			ni.e(value);
		}
		public j2cs.ibq31t d()
		{
			return nj.c();
		}
		public void c(j2cs.ibq31t value)
		{
			nj.a(value);
		}
		public j2cs.ibq31t e()
		{
			return nj.a();
		}
		public void b(j2cs.ibq31t value)
		{
			nj.d(value);
		}
	}
}
