/*
 * Defines the "Check" record type. m() runs the base setup and creates payee, account, amount,
 * address, to-be-printed and transaction-date fields. It then places them with inherited fields in
 * a 15-slot table j, filling each slot once. The constructor keeps the component as kw only when
 * it is an ibq31aw, then calls m(). The public methods get and set the new fields.
 */
namespace nsoftware.core
{
	internal partial class ibq31az : ibq31d3
	{
		internal ibq31eo nm;	// Payee
		internal ibq31eo nn;	// Account
		internal ibq31bo no;	// Address
		internal ibq31an np;	// IsToBePrinted
		internal override j2cs.ibq31t a()
		{
			return j2cs.ibq31t.a("Check");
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
			// All six fields are built before any slot is filled. A slot copies the reference its
			// field holds when assigned, so a field created later would leave its slot stale.
			nm = new ibq31eo(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("Payee"), j2cs.ibq31t.a("PayeeEntityRef"), 1, 2, 2);
			nn = new ibq31eo(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("Account"), j2cs.ibq31t.a("AccountRef"), 0, 2, 2);
			nf = new ibq31ab(this, 0, j2cs.ibq31t.a("Amount"), j2cs.ibq31t.a("Amount"), 2, 2, 0);
			no = new ibq31bo(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("Address"), j2cs.ibq31t.a("Address"), 1, 2, 2);
			no.ac();
			np = new ibq31an(this, false, j2cs.ibq31t.a("IsToBePrinted"), j2cs.ibq31t.a("IsToBePrinted"), 1, 2, 2);
			nd = new ibq31a2(this, j2cs.ibq31t.a(""), j2cs.ibq31t.a("TransactionDate"), j2cs.ibq31t.a("TxnDate"), 0, 2, 2);
			((ibq31c4)this).j[0] = my;
			((ibq31c4)this).j[1] = na;
			((ibq31c4)this).j[2] = nb;
			((ibq31c4)this).j[3] = nc;
			((ibq31c4)this).j[4] = mz;
			((ibq31c4)this).j[6] = nm;
			((ibq31c4)this).j[8] = nd;
			((ibq31c4)this).j[5] = nn;
			((ibq31c4)this).j[9] = nf;
			((ibq31c4)this).j[13] = nh;
			((ibq31c4)this).j[14] = ((ibq31dm)this).mw;
			((ibq31c4)this).j[11] = no;
			((ibq31c4)this).j[10] = ne;
			((ibq31c4)this).j[7] = ng;
			((ibq31c4)this).j[12] = np;
		}
		public ibq31az(object component, object context)
			: base(context)
		{
			if (component is ibq31aw) {
				kw = ((ibq31aw)component);
			}
			m();
		}
		/// <summary>
		/// Payee and Account each have two getter/setter pairs over different members of the same
		/// field. Setters c and b write nm, while a and e write nn, so choose a setter by the field
		/// it touches.
		/// </summary>
		public j2cs.ibq31t g()
		{
			return nm.a();
		}
		public void c(j2cs.ibq31t value)
		{
			nm.d(value);
		}
		public j2cs.ibq31t f()
		{
			return nm.c();
		}
		public void b(j2cs.ibq31t value)
		{
			nm.a(value);
		}
		public j2cs.ibq31t k()
		{
			return nn.a();
		}
		public void a(j2cs.ibq31t value)
		{
			nn.d(value);
		}
		public j2cs.ibq31t e()
		{
			return nn.c();
		}
		public void e(j2cs.ibq31t value)
		{
			nn.a(value);
		}
		public j2cs.ibq31t d()
		{
			return no.g();
		}
		public void d(j2cs.ibq31t value)
		{
			no.d(value);
		}
		public bool l()
		{
			return np.a();
		}
		public void a(bool value)
		{
			np.b(value);
		}
	}
}
