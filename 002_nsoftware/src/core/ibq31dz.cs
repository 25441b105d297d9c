namespace nsoftware.core
{
	using nsoftware.core.j2cs;

	internal class ibq31dz : ibq31dm
	{
		internal ibq31dn rd;                            // Id
		internal ibq31ay re;                            // TransactionNumber
		internal ibq31dn rf;                            // TimeCreated
		internal ibq31dn rg;                            // TimeModified
		internal ibq31dn rh;                            // EditSequence
		internal ibq31eo ri;                            // Customer
		internal ibq31dn rj;                            // RefNumber
		internal ibq31a2 rk;                            // TransactionDate
		internal ibq31a2 rl;                            // DueDate
		internal ibq31bo rm;                            // BillingAddress
		internal ibq31ab rc;                            // Amount
		internal ibq31ab rn;                            // Subtotal
		internal ibq31eo ro;                            // TaxItem
		internal ibq31ab rp;                            // SalesTaxTotal
		internal ibq31dn rq;                            // Memo
		internal ibq31eo rr;                            // CustomerMessage
		internal ibq31eo rs;                            // SalesRep
		internal ibq31eo rt;                            // CustomerSalesTax
		internal ibq31dv ru;                            // SalesTaxPercentage
		internal ibq31dn rv;                            // FOB
		internal ibq31eo rw;                            // Class
		internal ibq31dn rx;                            // PONumber
		internal ibq31eo ry;                            // Terms

		internal override ibq31t a()
		{
			return (ibq31t.a("Estimate"));
		}

		internal override int b()
		{
			return (23);
		}

		internal override int c()
		{
			return (-1);
		}

		protected internal override void m()
		{
			((ibq31c4)this).j = (new ibq31b6[24]);
			((ibq31c4)this).k = (24);
			rd = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("Id"), ibq31t.a("TxnID"), 2, 0, 0));
			rf = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeCreated"), ibq31t.a("TimeCreated"), 2, 2, 0));
			rg = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeModified"), ibq31t.a("TimeModified"), 2, 2, 0));
			rh = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("EditSequence"), ibq31t.a("EditSequence"), 2, 0, 0, 16));
			re = (new ibq31ay(this, 0, ibq31t.a("TransactionNumber"), ibq31t.a("TxnNumber"), 2, 2, 0));
			ri = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("Customer"), ibq31t.a("CustomerRef"), 0, 1, 2));
			rj = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("RefNumber"), ibq31t.a("RefNumber"), 1, 1, 2, 20));
			rk = (new ibq31a2(this, ibq31t.a(""), ibq31t.a("TransactionDate"), ibq31t.a("TxnDate"), 1, 1, 2));
			rl = (new ibq31a2(this, ibq31t.a(""), ibq31t.a("DueDate"), ibq31t.a("DueDate"), 1, 1, 2));
			rm = (new ibq31bo(this, ibq31t.a(""), ibq31t.a("BillingAddress"), ibq31t.a("BillAddress"), 1, 1, 2));
			rc = (new ibq31ab(this, 0, ibq31t.a("Amount"), ibq31t.a("TotalAmount"), 2, 2, 0));
			rn = (new ibq31ab(this, 0, ibq31t.a("Subtotal"), ibq31t.a("Subtotal"), 2, 2, 0));
			ro = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("TaxItem"), ibq31t.a("ItemSalesTaxRef"), 1, 1, 2));
			ro.p(ibq31t.a("EXCLUDE"));
			rp = (new ibq31ab(this, 0, ibq31t.a("SalesTaxTotal"), ibq31t.a("SalesTaxTotal"), 2, 2, 0));
			rp.p(ibq31t.a("EXCLUDE"));
			base.mw = (new ibq31d0(this, ibq31t.a("Items"), ibq31t.a("Items Tag Undefined"), 0, 1, 2));
			rq = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("Memo"), ibq31t.a("Memo"), 1, 1, 2, 4095));
			rr = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("CustomerMessage"), ibq31t.a("CustomerMsgRef"), 1, 1, 2));
			rs = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("SalesRep"), ibq31t.a("SalesRepRef"), 1, 1, 2));
			rt = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("CustomerSalesTax"), ibq31t.a("CustomerSalesTaxCodeRef"), 1, 1, 2));
			rt.p(ibq31t.a("CustomerTaxCodeRef"));
			ru = (new ibq31dv(this, 0, ibq31t.a("SalesTaxPercentage"), ibq31t.a("SalesTaxPercentage"), 2, 2, 2));
			ru.p(ibq31t.a("EXCLUDE"));
			rv = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("FOB"), ibq31t.a("FOB"), 1, 1, 2, 13));
			rw = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("Class"), ibq31t.a("ClassRef"), 1, 1, 2));
			rx = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("PONumber"), ibq31t.a("PONumber"), 1, 1, 2, 25));
			ry = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("Terms"), ibq31t.a("TermsRef"), 1, 1, 2));
			((ibq31c4)this).j[0] = rd;
			((ibq31c4)this).j[1] = rf;
			((ibq31c4)this).j[2] = rg;
			((ibq31c4)this).j[3] = rh;
			((ibq31c4)this).j[4] = re;
			((ibq31c4)this).j[5] = ri;
			((ibq31c4)this).j[8] = rj;
			((ibq31c4)this).j[7] = rk;
			((ibq31c4)this).j[12] = rl;
			((ibq31c4)this).j[23] = base.mw;
			((ibq31d0)((ibq31d0)base.mw)).e(ibq31t.a("EstimateLine"));
			((ibq31d0)((ibq31d0)base.mw)).f(ibq31t.a("EstimateLineGroup"));
			((ibq31c4)this).j[9] = rm;
			((ibq31c4)this).j[15] = rn;
			((ibq31c4)this).j[16] = ro;
			((ibq31c4)this).j[18] = rp;
			((ibq31c4)this).j[20] = rq;
			((ibq31c4)this).j[21] = rr;
			((ibq31c4)this).j[13] = rs;
			((ibq31c4)this).j[10] = rx;
			((ibq31c4)this).j[11] = ry;
			((ibq31c4)this).j[22] = rt;
			((ibq31c4)this).j[17] = ru;
			((ibq31c4)this).j[14] = rv;
			((ibq31c4)this).j[6] = rw;
			((ibq31c4)this).j[19] = rc;
		}

		public ibq31dz(object owner, object context):base(context)
		{
			if (owner is ibq31bp)
			{
				this.kw = (ibq31bp) owner;
			}
			m();
		}

		protected internal override void ad()
		{
			if (!aq(ibq31t.a("3.0")))
			{
				throw (new ibq31ej(752, ibq31t.a("QBXMLVersion must be 3.0 or higher to modify estimates.")));
			}
		}

		public ibq31t g()
		{
			return rd.a();
		}

		public ibq31t ah()
		{
			return ri.a();
		}

		public void o(ibq31t value)
		{
			ri.d(value);
		}

		public ibq31t aa()
		{
			return ri.c();
		}

		public void d(ibq31t value)
		{
			ri.a(value);
		}

		public ibq31t u()
		{
			return rj.a();
		}

		public void a(ibq31t value)
		{
			rj.e(value);
		}

		public ibq31t k()
		{
			return rk.a();
		}

		public void p(ibq31t value)
		{
			rk.e(value);
		}

		public ibq31t d()
		{
			return rl.a();
		}

		public void f(ibq31t value)
		{
			rl.e(value);
		}

		public ibq31t r()
		{
			return rm.g();
		}

		public void i(ibq31t value)
		{
			rm.k(value);
		}

		public int t()
		{
			return rn.a();
		}

		public ibq31t ac()
		{
			return ro.a();
		}

		public void h(ibq31t value)
		{
			ro.d(value);
		}

		public ibq31t e()
		{
			return ro.c();
		}

		public void k(ibq31t value)
		{
			ro.a(value);
		}

		public int l()
		{
			return rp.a();
		}

		public ibq31t ab()
		{
			return rq.a();
		}

		public void m(ibq31t value)
		{
			rq.e(value);
		}

		public ibq31t f()
		{
			return rr.a();
		}

		public void g(ibq31t value)
		{
			rr.d(value);
		}

		public ibq31t z()
		{
			return rr.c();
		}

		public void n(ibq31t value)
		{
			rr.a(value);
		}

		public ibq31t q()
		{
			return rs.a();
		}

		public void b(ibq31t value)
		{
			rs.d(value);
		}

		public ibq31t s()
		{
			return rs.c();
		}

		public void l(ibq31t value)
		{
			rs.a(value);
		}

		public ibq31t p()
		{
			return rx.a();
		}

		public void e(ibq31t value)
		{
			rx.e(value);
		}

		public ibq31t o()
		{
			return ry.c();
		}

		public void c(ibq31t value)
		{
			ry.a(value);
		}

		public ibq31t v()
		{
			return ry.a();
		}

		public void j(ibq31t value)
		{
			ry.d(value);
		}

		public int x()
		{
			return rc.a();
		}

	}
}
