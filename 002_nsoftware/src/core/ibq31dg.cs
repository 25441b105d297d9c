namespace nsoftware.core
{
	using nsoftware.core.j2cs;

	internal class ibq31dg : ibq31dd
	{
		internal ibq31ab rz;                            // AppliedAmount
		internal ibq31ab sa;                            // BalanceRemaining
		internal ibq31an sb;                            // IsFinanceCharge
		internal ibq31ab sd;                            // SuggestedDiscountAmount
		internal ibq31a2 se;                            // SuggestedDiscountDate

		internal override ibq31t a()
		{
			return (ibq31t.a("Invoice"));
		}

		internal override int b()
		{
			return (33);
		}

		internal override int c()
		{
			return (-1);
		}

		protected internal override void w()
		{
			base.w();
			((ibq31c4)this).j = (new ibq31b6[34]);
			((ibq31c4)this).k = (34);
			rz = (new ibq31ab(this, 0, ibq31t.a("AppliedAmount"), ibq31t.a("AppliedAmount"), 2, 2, 0));
			sa = (new ibq31ab(this, 0, ibq31t.a("BalanceRemaining"), ibq31t.a("BalanceRemaining"), 2, 2, 0));
			sb = (new ibq31an(this, false, ibq31t.a("IsFinanceCharge"), ibq31t.a("IsFinanceCharge"), 2, 2, 2));
			sd = (new ibq31ab(this, 0, ibq31t.a("SuggestedDiscountAmount"), ibq31t.a("SuggestedDiscountAmount"), 2, 2, 0));
			se = (new ibq31a2(this, ibq31t.a(""), ibq31t.a("SuggestedDiscountDate"), ibq31t.a("SuggestedDiscountDate"), 2, 2, 0));
			((ibq31c4)this).j[0] = ((ibq31el)this).nx;
			((ibq31c4)this).j[1] = ((ibq31el)this).ny;
			((ibq31c4)this).j[2] = ((ibq31el)this).nz;
			((ibq31c4)this).j[3] = ((ibq31el)this).oa;
			((ibq31c4)this).j[4] = ob;
			((ibq31c4)this).j[5] = oc;
			((ibq31c4)this).j[7] = ox;
			((ibq31c4)this).j[9] = od;
			((ibq31c4)this).j[8] = oe;
			((ibq31c4)this).j[19] = of;
			((ibq31c4)this).j[16] = og;
			((ibq31c4)this).j[33] = ((ibq31dm)this).mw;
			((ibq31df)((ibq31df)mw)).e(ibq31t.a("InvoiceLine"));
			((ibq31df)((ibq31df)mw)).f(ibq31t.a("InvoiceLineGroup"));
			((ibq31c4)this).j[11] = oh;
			((ibq31c4)this).j[10] = oi;
			((ibq31c4)this).j[20] = oj;
			((ibq31c4)this).j[21] = ok;
			((ibq31c4)this).j[22] = ol;
			((ibq31c4)this).j[24] = om;
			((ibq31c4)this).j[25] = rz;
			((ibq31c4)this).j[26] = sa;
			((ibq31c4)this).j[27] = oo;
			((ibq31c4)this).j[28] = op;
			((ibq31c4)this).j[29] = oq;
			((ibq31c4)this).j[17] = os;
			((ibq31c4)this).j[12] = pa;
			((ibq31c4)this).j[13] = sb;
			((ibq31c4)this).j[14] = oy;
			((ibq31c4)this).j[15] = oz;
			((ibq31c4)this).j[31] = sd;
			((ibq31c4)this).j[32] = se;
			((ibq31c4)this).j[30] = ot;
			((ibq31c4)this).j[23] = ou;
			((ibq31c4)this).j[18] = ov;
			((ibq31c4)this).j[6] = ow;
		}

		public ibq31dg(object owner, object context):base(context)
		{
			if (owner is ibq31dr)
			{
				this.kw = (ibq31dr) owner;
			}
			m();
		}

		protected internal override void ad()
		{
			if (!aq(ibq31t.a("2.1")))
			{
				throw (new ibq31ej(752, ibq31t.a("QBXMLVersion must be 2.1 or higher to modify invoices.")));
			}
		}

		public int f()
		{
			return rz.a();
		}

		public int d()
		{
			return sa.a();
		}

		public bool e()
		{
			return sb.a();
		}

	}
}
