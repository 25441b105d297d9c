/*
 * Holds the fields shared by the sales transactions and offers getter and setter pairs over them.
 * m() only delegates to w(), which creates every field object with this record as owner; each
 * accessor then reads or writes one of those objects. Reference fields keep a FullName and a
 * ListID side by side, so each has four accessors. Some fields, such as TimeCreated, TimeModified,
 * EditSequence, TxnNumber, SalesTaxPercentage, FOB and Class, have no accessor in this class.
 */
using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	///   Sales transaction (sales order, sales receipt, invoice, credit memo): the fields and accessors they share.
	/// </summary>
	internal abstract class ibq31el : ibq31dm
	{
		internal ibq31dn nx;
		internal ibq31dn ny;
		internal ibq31dn nz;
		internal ibq31dn oa;
		internal ibq31ay ob;
		internal ibq31eo oc;
		internal ibq31dn od;
		internal ibq31a2 oe;
		internal ibq31a2 of;
		internal ibq31a2 og;
		internal ibq31bo oh;
		internal ibq31bo oi;
		internal ibq31eo oj;
		internal ibq31ab ok;
		internal ibq31eo ol;
		internal ibq31ab om;
		internal ibq31dn oo;
		internal ibq31eo op;
		internal ibq31an oq;
		internal ibq31eo os;
		internal ibq31eo ot;
		internal ibq31dv ou;
		internal ibq31dn ov;
		internal ibq31eo ow;

		public ibq31el(object owner) : base(owner)
		{
		}

		/// <summary>
		/// Because w() is virtual, a subclass override replaces this whole body, so it must call
		/// base.w(). Otherwise the shared fields stay null and every accessor here fails.
		/// </summary>
		protected internal override void m()
		{
			w();
		}

		/// <summary>
		///   Builds the fields every sales transaction has; subclasses place them in the field table.
		/// </summary>
		protected internal virtual void w()
		{
			// The record is the owner of every field. For the ibq31eo references, the second
			// argument is the starting value of both ListID and FullName, which is empty here.
			nx = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Id"), ibq31t.a("TxnID"), 2, 0, 0);
			ny = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeCreated"), ibq31t.a("TimeCreated"), 2, 2, 0);
			nz = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeModified"), ibq31t.a("TimeModified"), 2, 2, 0);
			oa = new ibq31dn(this, ibq31t.a(""), ibq31t.a("EditSequence"), ibq31t.a("EditSequence"), 2, 0, 0, 16);
			ob = new ibq31ay(this, 0, ibq31t.a("TransactionNumber"), ibq31t.a("TxnNumber"), 2, 2, 0);
			oc = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Customer"), ibq31t.a("CustomerRef"), 0, 1, 2);
			od = new ibq31dn(this, ibq31t.a(""), ibq31t.a("RefNumber"), ibq31t.a("RefNumber"), 1, 1, 2);
			oe = new ibq31a2(this, ibq31t.a(""), ibq31t.a("TransactionDate"), ibq31t.a("TxnDate"), 1, 1, 2);
			of = new ibq31a2(this, ibq31t.a(""), ibq31t.a("ShipDate"), ibq31t.a("ShipDate"), 1, 1, 2);
			og = new ibq31a2(this, ibq31t.a(""), ibq31t.a("DueDate"), ibq31t.a("DueDate"), 1, 1, 2);
			oh = new ibq31bo(this, ibq31t.a(""), ibq31t.a("ShippingAddress"), ibq31t.a("ShipAddress"), 1, 1, 2);
			oi = new ibq31bo(this, ibq31t.a(""), ibq31t.a("BillingAddress"), ibq31t.a("BillAddress"), 1, 1, 2);
			oj = new ibq31eo(this, ibq31t.a(""), ibq31t.a("ShipMethod"), ibq31t.a("ShipMethodRef"), 1, 1, 2);
			ok = new ibq31ab(this, 0, ibq31t.a("Subtotal"), ibq31t.a("Subtotal"), 2, 2, 0);
			ol = new ibq31eo(this, ibq31t.a(""), ibq31t.a("TaxItem"), ibq31t.a("ItemSalesTaxRef"), 1, 1, 2);
			om = new ibq31ab(this, 0, ibq31t.a("SalesTaxTotal"), ibq31t.a("SalesTaxTotal"), 2, 2, 0);
			oo = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Memo"), ibq31t.a("Memo"), 1, 1, 2, 4095);
			op = new ibq31eo(this, ibq31t.a(""), ibq31t.a("CustomerMessage"), ibq31t.a("CustomerMsgRef"), 1, 1, 2);
			oq = new ibq31an(this, false, ibq31t.a("IsToBePrinted"), ibq31t.a("IsToBePrinted"), 1, 1, 2);
			os = new ibq31eo(this, ibq31t.a(""), ibq31t.a("SalesRep"), ibq31t.a("SalesRepRef"), 1, 1, 2);
			ot = new ibq31eo(this, ibq31t.a(""), ibq31t.a("CustomerSalesTaxCode"), ibq31t.a("CustomerSalesTaxCodeRef"), 1, 1, 2);
			ou = new ibq31dv(this, 0, ibq31t.a("SalesTaxPercentage"), ibq31t.a("SalesTaxPercentage"), 2, 2, 0);
			ov = new ibq31dn(this, ibq31t.a(""), ibq31t.a("FOB"), ibq31t.a("FOB"), 1, 1, 2, 13);
			ow = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Class"), ibq31t.a("ClassRef"), 1, 1, 2);
		}

		/// <summary>
		/// TxnID is read-only here: this class offers no setter for it.
		/// </summary>
		public ibq31t t()
		{
			return nx.a();
		}

		/// <summary>
		/// Customer by FullName. This and the next three methods follow the pattern every reference
		/// here uses: g sets the FullName and k sets the ListID. In ibq31eo a non-empty value in
		/// one clears the other. For example, g("Main Store") followed by k with a non-empty ListID
		/// leaves the FullName empty, whereas k("") keeps "Main Store".
		/// </summary>
		public ibq31t ar()
		{
			return oc.a();
		}

		public void g(ibq31t value)
		{
			oc.d(value);
		}

		public ibq31t v()
		{
			return oc.c();
		}

		public void k(ibq31t value)
		{
			oc.a(value);
		}

		/// <summary>
		/// The billing address is read and written through ibq31bo's g() and k(), which decide the
		/// form of this text.
		/// </summary>
		public ibq31t ab()
		{
			return oi.g();
		}

		/// <summary>
		/// Overloads the parameterless w() that builds the fields; this version, which takes text,
		/// only sets the billing address.
		/// </summary>
		public void w(ibq31t value)
		{
			oi.k(value);
		}

		public ibq31t aw()
		{
			return oh.g();
		}

		public void j(ibq31t value)
		{
			oh.k(value);
		}

		public ibq31t ak()
		{
			return op.a();
		}

		public void i(ibq31t value)
		{
			op.d(value);
		}

		public ibq31t al()
		{
			return op.c();
		}

		public void r(ibq31t value)
		{
			op.a(value);
		}

		public ibq31t aa()
		{
			return og.a();
		}

		public void n(ibq31t value)
		{
			og.e(value);
		}

		public bool u()
		{
			return oq.a();
		}

		public void b(bool value)
		{
			oq.a(value);
		}

		public ibq31t aj()
		{
			return oo.a();
		}

		public void o(ibq31t value)
		{
			oo.e(value);
		}

		public ibq31t r()
		{
			return od.a();
		}

		public void m(ibq31t value)
		{
			od.e(value);
		}

		public ibq31t am()
		{
			return os.a();
		}

		public void x(ibq31t value)
		{
			os.d(value);
		}

		public ibq31t ap()
		{
			return os.c();
		}

		public void p(ibq31t value)
		{
			os.a(value);
		}

		/// <summary>
		/// SalesTaxTotal is returned as the int that ibq31ab.a() gives. Like Subtotal in s(), it
		/// has no setter here.
		/// </summary>
		public int ac()
		{
			return om.a();
		}

		public ibq31t z()
		{
			return of.a();
		}

		public void s(ibq31t value)
		{
			of.e(value);
		}

		public ibq31t x()
		{
			return oj.a();
		}

		public void h(ibq31t value)
		{
			oj.d(value);
		}

		public ibq31t @as()
		{
			ibq31t result = oj.c();
			return result;
		}

		public void u(ibq31t value)
		{
			oj.a(value);
		}

		public int s()
		{
			return ok.a();
		}

		public ibq31t aq()
		{
			return ol.a();
		}

		public void l(ibq31t value)
		{
			ol.d(value);
		}

		public ibq31t av()
		{
			return ol.c();
		}

		public void f(ibq31t value)
		{
			ol.a(value);
		}

		public ibq31t ah()
		{
			return oe.a();
		}

		public void q(ibq31t value)
		{
			oe.e(value);
		}
	}
}
