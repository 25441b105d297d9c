/*
 * Describes an Account record as a fixed table of twenty field descriptors and offers typed
 * getters and setters over some of them. The constructor keeps the context when it is an ibq31bw
 * and then calls m(). m() fills base.j in slot order and sets base.k to the same count of 20.
 * Every accessor below reads or writes one of those descriptors, so each one works only after m()
 * has run. The name returned by a() is spliced into the query and delete requests that ibq31q
 * builds, giving for example <AccountQueryRq>, and ad() refuses updates.
 */
namespace nsoftware.core {
	internal partial class ibq31b1 : ibq31q
	{
		/// <summary>
		/// m() also stores each descriptor at a fixed index of base.j: lq is slot 0 (Id/ListID), lu
		/// slot 4, lw slot 6, lx slot 7, lz slot 11, ma slot 12 and n slot 13.
		/// </summary>
		internal nsoftware.core.ibq31dn lq;
		internal nsoftware.core.ibq31dn lr;
		internal nsoftware.core.ibq31dn ls;
		internal nsoftware.core.ibq31dn lt;
		internal nsoftware.core.ibq31dn lu;
		internal nsoftware.core.ibq31dn lv;
		internal nsoftware.core.ibq31an lw;
		internal nsoftware.core.ibq31eo lx;
		internal nsoftware.core.ibq31dn ly;
		internal nsoftware.core.ibq31dn lz;
		internal nsoftware.core.ibq31dn ma;
		internal nsoftware.core.ibq31dn n;
		internal nsoftware.core.ibq31dn md;
		internal nsoftware.core.ibq31dn me;
		/// <summary>
		/// Opening balance date descriptor, stored in slot 19, the last entry of base.j.
		/// </summary>
		internal nsoftware.core.ibq31a2 t;

		/// <summary>
		/// Entity name; ibq31q places it before QueryRq in lookups and uses it as the ListDelType
		/// in deletes.
		/// </summary>
		internal override nsoftware.core.j2cs.ibq31t a()
		{
			return nsoftware.core.j2cs.ibq31t.a("Account");
		}

		protected internal override void m()
		{
			// The array length and base.k must agree: twenty descriptors go into indexes 0 to 19,
			// so adding a field means growing both and giving it the next free slot.
			base.j = new nsoftware.core.ibq31b6[20];
			base.k = 20;
			// Each descriptor gets this object as owner, then a field name, then an element name
			// (Id maps to ListID, the element ibq31q queries by), then three mode numbers and, for
			// some, a fourth number. The base ibq31b6.c returns the first mode for operation 0. In
			// that position only AccountName and AccountType pass 0, while a 2 makes h return an
			// empty string.
			lq = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("Id"), nsoftware.core.j2cs.ibq31t.a("ListID"), 2, 2, 0);
			base.j[0] = lq;
			lr = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("TimeCreated"), nsoftware.core.j2cs.ibq31t.a("TimeCreated"), 2, 2, 0);
			base.j[1] = lr;
			ls = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("TimeModified"), nsoftware.core.j2cs.ibq31t.a("TimeModified"), 2, 2, 0);
			base.j[2] = ls;
			lt = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("EditSequence"), nsoftware.core.j2cs.ibq31t.a("EditSequence"), 2, 2, 2, 16);
			base.j[3] = lt;
			lu = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("AccountName"), nsoftware.core.j2cs.ibq31t.a("Name"), 0, 2, 2, 31);
			base.j[4] = lu;
			lv = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("FullName"), nsoftware.core.j2cs.ibq31t.a("FullName"), 2, 2, 0, 159);
			base.j[5] = lv;
			lw = new nsoftware.core.ibq31an(this, true, nsoftware.core.j2cs.ibq31t.a("IsActive"), nsoftware.core.j2cs.ibq31t.a("IsActive"), 1, 2, 2);
			base.j[6] = lw;
			lx = new nsoftware.core.ibq31eo(this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("Parent"), nsoftware.core.j2cs.ibq31t.a("ParentRef"), 1, 2, 2);
			base.j[7] = lx;
			i = new nsoftware.core.ibq31ay((object)this, 0, nsoftware.core.j2cs.ibq31t.a("Sublevel"), nsoftware.core.j2cs.ibq31t.a("Sublevel"), 2, 2, 0);
			base.j[8] = i;
			// This j is a separate descriptor from the base.j array it is stored into at index 9.
			j = new nsoftware.core.ibq31o(this, 0, nsoftware.core.j2cs.ibq31t.a("AccountType"), nsoftware.core.j2cs.ibq31t.a("AccountType"), 0, 2, 2, 16);
			// Pairs each AccountType name with a code from 1 to 16; k() and b(int) pass an int
			// through j, so for example the code 3 goes with Bank.
			j.a(nsoftware.core.j2cs.ibq31t.a("AccountsPayable"), 1);
			j.a(nsoftware.core.j2cs.ibq31t.a("AccountsReceivable"), 2);
			j.a(nsoftware.core.j2cs.ibq31t.a("Bank"), 3);
			j.a(nsoftware.core.j2cs.ibq31t.a("CostOfGoodsSold"), 4);
			j.a(nsoftware.core.j2cs.ibq31t.a("CreditCard"), 5);
			j.a(nsoftware.core.j2cs.ibq31t.a("Equity"), 6);
			j.a(nsoftware.core.j2cs.ibq31t.a("Expense"), 7);
			j.a(nsoftware.core.j2cs.ibq31t.a("FixedAsset"), 8);
			j.a(nsoftware.core.j2cs.ibq31t.a("Income"), 9);
			j.a(nsoftware.core.j2cs.ibq31t.a("LongTermLiability"), 10);
			j.a(nsoftware.core.j2cs.ibq31t.a("OtherAsset"), 11);
			j.a(nsoftware.core.j2cs.ibq31t.a("OtherCurrentAsset"), 12);
			j.a(nsoftware.core.j2cs.ibq31t.a("OtherCurrentLiability"), 13);
			j.a(nsoftware.core.j2cs.ibq31t.a("OtherExpense"), 14);
			j.a(nsoftware.core.j2cs.ibq31t.a("OtherIncome"), 15);
			j.a(nsoftware.core.j2cs.ibq31t.a("NonPosting"), 16);
			base.j[9] = j;
			ly = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("SpecialAccountType"), nsoftware.core.j2cs.ibq31t.a("SpecialAccountType"), 2, 2, 2);
			base.j[10] = ly;
			lz = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("AccountNumber"), nsoftware.core.j2cs.ibq31t.a("AccountNumber"), 1, 2, 2, 7);
			base.j[11] = lz;
			ma = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("BankNumber"), nsoftware.core.j2cs.ibq31t.a("BankNumber"), 1, 2, 2, 25);
			base.j[12] = ma;
			n = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("Description"), nsoftware.core.j2cs.ibq31t.a("Desc"), 1, 2, 2, 29);
			base.j[13] = n;
			// mb gives the element Balance the name NonInclusiveBalance, while mc gives the name
			// Balance to the element TotalBalance; f() returns mc, so callers get the TotalBalance
			// value.
			mb = new nsoftware.core.ibq31ab((object)this, 0, nsoftware.core.j2cs.ibq31t.a("NonInclusiveBalance"), nsoftware.core.j2cs.ibq31t.a("Balance"), 2, 2, 0);
			base.j[14] = mb;
			mc = new nsoftware.core.ibq31ab((object)this, 0, nsoftware.core.j2cs.ibq31t.a("Balance"), nsoftware.core.j2cs.ibq31t.a("TotalBalance"), 2, 2, 0);
			base.j[15] = mc;
			md = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("TaxLineInfo"), nsoftware.core.j2cs.ibq31t.a("TaxLineInfoRet"), 2, 2, 0);
			base.j[16] = md;
			me = new nsoftware.core.ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("CashFlowClassification"), nsoftware.core.j2cs.ibq31t.a("CashFlowClassification"), 2, 2, 0);
			base.j[17] = me;
			s = new nsoftware.core.ibq31ab((object)this, 0, nsoftware.core.j2cs.ibq31t.a("OpeningBalance"), nsoftware.core.j2cs.ibq31t.a("OpenBalance"), 1, 2, 2);
			base.j[18] = s;
			t = new nsoftware.core.ibq31a2((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("OpeningBalanceDate"), nsoftware.core.j2cs.ibq31t.a("OpenBalanceDate"), 1, 2, 2);
			base.j[19] = t;
		}

		/// <summary>
		/// owner goes to the base, and context is kept in kw only when it is an ibq31bw. m() must
		/// follow, because every descriptor field is null until it runs.
		/// </summary>
		public ibq31b1(object context, object owner) : base(owner)
		{
			if (context is nsoftware.core.ibq31bw) {
				kw = (nsoftware.core.ibq31bw)context;
			}
			m();
		}

		/// <summary>
		/// Returns the Id value, whose element is ListID; this class offers no setter for it.
		/// </summary>
		public nsoftware.core.j2cs.ibq31t e()
		{
			return lq.a();
		}

		public bool l()
		{
			return lw.a();
		}

		public void a(bool value)
		{
			lw.a(value);
		}

		/// <summary>
		/// Parent is reached through two getter/setter pairs on the same ibq31eo: p() and c() use
		/// lx.a and lx.d, while r() and f() use lx.c and lx.a.
		/// </summary>
		public nsoftware.core.j2cs.ibq31t p()
		{
			return lx.a();
		}

		public void c(nsoftware.core.j2cs.ibq31t value)
		{
			lx.d(value);
		}

		public nsoftware.core.j2cs.ibq31t r()
		{
			return lx.c();
		}

		public void f(nsoftware.core.j2cs.ibq31t value)
		{
			lx.a(value);
		}

		public nsoftware.core.j2cs.ibq31t q()
		{
			return lu.a();
		}

		/// <summary>
		/// Setters on ibq31dn descriptors go through e(), and getters go through a().
		/// </summary>
		public void b(nsoftware.core.j2cs.ibq31t value)
		{
			lu.e(value);
		}

		public nsoftware.core.j2cs.ibq31t g()
		{
			return lz.a();
		}

		public void a(nsoftware.core.j2cs.ibq31t value)
		{
			lz.e(value);
		}

		public nsoftware.core.j2cs.ibq31t b()
		{
			return ma.a();
		}

		public void g(nsoftware.core.j2cs.ibq31t value)
		{
			ma.e(value);
		}

		/// <summary>
		/// This class offers only a getter here, so the total balance cannot be written through it.
		/// </summary>
		public int f()
		{
			return mc.a();
		}

		/// <summary>
		/// The opening balance is an int held by s; its date is held separately by t and read
		/// through d().
		/// </summary>
		public int c()
		{
			return s.a();
		}

		public void a(int value)
		{
			s.a(value);
		}

		public nsoftware.core.j2cs.ibq31t d()
		{
			return t.a();
		}

		public void e(nsoftware.core.j2cs.ibq31t value)
		{
			t.e(value);
		}

		public nsoftware.core.j2cs.ibq31t o()
		{
			return n.a();
		}

		public void d(nsoftware.core.j2cs.ibq31t value)
		{
			n.e(value);
		}

		public int k()
		{
			return j.a();
		}

		public void b(int value)
		{
			j.a(value);
		}

		/// <summary>
		/// Replaces the empty ad() of ibq31q, so an update on an account always raises error 421.
		/// </summary>
		protected internal override void ad()
		{
			throw new nsoftware.core.ibq31ej(421, nsoftware.core.j2cs.ibq31t.a("Update is not supported for this component."));
		}
	}
}
