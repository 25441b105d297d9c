namespace nsoftware.core
{
	using nsoftware.core.j2cs;

	internal class ibq31cb : ibq31dm
	{
		internal ibq31dn ux;                            // Id
		internal ibq31ay uy;                            // TransactionNumber
		internal ibq31dn uz;                            // TimeCreated
		internal ibq31dn va;                            // TimeModified
		internal ibq31dn vb;                            // EditSequence
		internal ibq31eo vc;                            // Vendor
		internal ibq31eo vd;                            // ShipTo
		internal ibq31dn ve;                            // RefNumber
		internal ibq31a2 vf;                            // TransactionDate
		internal ibq31a2 vg;                            // ExpectedDate
		internal ibq31a2 vh;                            // DueDate
		internal ibq31bo vi;                            // ShippingAddress
		internal ibq31bo vj;                            // VendorAddress
		internal ibq31eo vk;                            // ShipMethod
		internal ibq31ab vl;                            // TotalAmount
		internal ibq31dn vm;                            // Memo
		internal ibq31dn vn;                            // VendorMessage
		internal ibq31an vo;                            // IsToBePrinted
		internal ibq31eo vp;                            // Terms
		internal ibq31dn vq;                            // FOB
		internal ibq31eo vr;                            // Class

		internal override ibq31t a()
		{
			return (ibq31t.a("PurchaseOrder"));
		}

		internal override int b()
		{
			return (21);
		}

		internal override int c()
		{
			return (-1);
		}

		protected internal override void m()
		{
			((ibq31c4)this).j = (new ibq31b6[22]);
			((ibq31c4)this).k = (22);
			ux = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("Id"), ibq31t.a("TxnID"), 2, 0, 0));
			uy = (new ibq31ay(this, 0, ibq31t.a("TransactionNumber"), ibq31t.a("TxnNumber"), 2, 2, 0));
			vc = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("Vendor"), ibq31t.a("VendorRef"), 1, 1, 2));
			vd = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("ShipTo"), ibq31t.a("ShipToEntityRef"), 1, 1, 2));
			ve = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("RefNumber"), ibq31t.a("RefNumber"), 1, 1, 2, 20));
			vf = (new ibq31a2(this, ibq31t.a(""), ibq31t.a("TransactionDate"), ibq31t.a("TxnDate"), 1, 1, 2));
			vg = (new ibq31a2(this, ibq31t.a(""), ibq31t.a("ExpectedDate"), ibq31t.a("ExpectedDate"), 1, 1, 2));
			vh = (new ibq31a2(this, ibq31t.a(""), ibq31t.a("DueDate"), ibq31t.a("DueDate"), 1, 1, 2));
			base.mw = (new ibq31d6(this, ibq31t.a("Items"), ibq31t.a("Items Tag Undefined"), 0, 0, 2));
			vi = (new ibq31bo(this, ibq31t.a(""), ibq31t.a("ShippingAddress"), ibq31t.a("ShipAddress"), 1, 1, 2));
			vj = (new ibq31bo(this, ibq31t.a(""), ibq31t.a("VendorAddress"), ibq31t.a("VendorAddress"), 1, 1, 2));
			vk = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("ShipMethod"), ibq31t.a("ShipMethodRef"), 1, 1, 2));
			vl = (new ibq31ab(this, 0, ibq31t.a("TotalAmount"), ibq31t.a("TotalAmount"), 2, 2, 0));
			vm = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("Memo"), ibq31t.a("Memo"), 1, 1, 2, 4095));
			vn = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("VendorMessage"), ibq31t.a("VendorMsg"), 1, 1, 2, 99));
			vo = (new ibq31an(this, true, ibq31t.a("IsToBePrinted"), ibq31t.a("IsToBePrinted"), 1, 1, 2));
			vp = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("Terms"), ibq31t.a("TermsRef"), 1, 1, 2));
			uz = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeCreated"), ibq31t.a("TimeCreated"), 2, 2, 0));
			va = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeModified"), ibq31t.a("TimeModified"), 2, 2, 0));
			vb = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("EditSequence"), ibq31t.a("EditSequence"), 2, 0, 0, 16));
			vq = (new ibq31dn(this, ibq31t.a(""), ibq31t.a("FOB"), ibq31t.a("FOB"), 1, 1, 2, 13));
			vr = (new ibq31eo(this, ibq31t.a(""), ibq31t.a("Class"), ibq31t.a("ClassRef"), 1, 1, 2));
			((ibq31c4)this).j[0] = ux;
			((ibq31c4)this).j[4] = uy;
			((ibq31c4)this).j[5] = vc;
			((ibq31c4)this).j[7] = vd;
			((ibq31c4)this).j[9] = ve;
			((ibq31c4)this).j[8] = vf;
			((ibq31c4)this).j[14] = vg;
			((ibq31c4)this).j[13] = vh;
			((ibq31c4)this).j[21] = base.mw;
			((ibq31c4)this).j[11] = vi;
			((ibq31c4)this).j[10] = vj;
			((ibq31c4)this).j[15] = vk;
			((ibq31c4)this).j[17] = vl;
			((ibq31c4)this).j[18] = vm;
			((ibq31c4)this).j[19] = vn;
			((ibq31c4)this).j[20] = vo;
			((ibq31c4)this).j[12] = vp;
			((ibq31c4)this).j[1] = uz;
			((ibq31c4)this).j[2] = va;
			((ibq31c4)this).j[3] = vb;
			((ibq31c4)this).j[16] = vq;
			((ibq31c4)this).j[6] = vr;
		}

		public ibq31cb(object owner, object context):base(context)
		{
			if (owner is ibq31cv)
			{
				this.kw = (ibq31cv) owner;
			}
			m();
		}

		public ibq31t z()
		{
			return ux.a();
		}

		public ibq31t g()
		{
			return vc.a();
		}

		public void a(ibq31t value)
		{
			vc.d(value);
		}

		public ibq31t o()
		{
			return vc.c();
		}

		public void d(ibq31t value)
		{
			vc.a(value);
		}

		public ibq31t d()
		{
			return vd.a();
		}

		public void o(ibq31t value)
		{
			vd.d(value);
		}

		public ibq31t t()
		{
			return vd.c();
		}

		public void c(ibq31t value)
		{
			vd.a(value);
		}

		public ibq31t r()
		{
			return ve.a();
		}

		public void b(ibq31t value)
		{
			ve.a(value);
		}

		public ibq31t k()
		{
			return vf.a();
		}

		public void p(ibq31t value)
		{
			vf.a(value);
		}

		public ibq31t u()
		{
			return vg.a();
		}

		public void h(ibq31t value)
		{
			vg.a(value);
		}

		public ibq31t aa()
		{
			return vh.a();
		}

		public void i(ibq31t value)
		{
			vh.a(value);
		}

		public ibq31t e()
		{
			return vi.g();
		}

		public void j(ibq31t value)
		{
			vi.d(value);
		}

		public ibq31t x()
		{
			return vj.g();
		}

		public void l(ibq31t value)
		{
			vj.d(value);
		}

		public ibq31t p()
		{
			return vk.a();
		}

		public void m(ibq31t value)
		{
			vk.d(value);
		}

		public ibq31t f()
		{
			return vk.c();
		}

		public void f(ibq31t value)
		{
			vk.a(value);
		}

		public int q()
		{
			return vl.a();
		}

		public ibq31t ab()
		{
			return vm.a();
		}

		public void n(ibq31t value)
		{
			vm.a(value);
		}

		public ibq31t v()
		{
			return vn.a();
		}

		public void g(ibq31t value)
		{
			vn.a(value);
		}

		public bool ac()
		{
			return vo.a();
		}

		public void a(bool value)
		{
			vo.b(value);
		}

		public ibq31t s()
		{
			return vp.a();
		}

		public void k(ibq31t value)
		{
			vp.d(value);
		}

		public ibq31t l()
		{
			return vp.c();
		}

		public void e(ibq31t value)
		{
			vp.a(value);
		}

		protected internal override void ad()
		{
			if (!aq(ibq31t.a("2.1")))
			{
				throw (new ibq31ej(752, ibq31t.a("QBXMLVersion must be 2.1 or higher to modify purchase orders.")));
			}
		}

	}
}
