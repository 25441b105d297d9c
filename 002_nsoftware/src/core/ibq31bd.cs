/*
 * Models a customer record as a fixed table of 25 typed fields that the base class ibq31q works
 * through. The constructor keeps an ibq31b5 owner in kw when one is given and then runs m(), which
 * creates every field and stores it twice: in a named member for the accessors, and in slot
 * j[0..24] for the base. The public methods are thin getters and setters that forward to those
 * field objects, with no checks of their own.
 */
using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	///   A customer (or job) in the company file: CustomerAdd / CustomerMod / CustomerQuery.
	/// </summary>
	internal class ibq31bd : ibq31q
	{
		internal ibq31dn listId;
		internal ibq31dn timeCreated;
		internal ibq31dn timeModified;
		internal ibq31dn editSequence;
		internal ibq31dn customerName;
		internal ibq31an isActive;
		internal ibq31eo parent;
		internal ibq31dn companyName;
		internal ibq31bo billingAddress;
		internal ibq31bo shippingAddress;
		internal ibq31dn phone;
		internal ibq31dn altPhone;
		internal ibq31dn fax;
		internal ibq31dn email;
		internal ibq31dn contactName;
		internal ibq31dn altContactName;
		internal ibq31eo customerType;
		internal ibq31eo terms;
		internal ibq31eo salesRep;
		internal ibq31ab balance;
		internal ibq31eo taxCode;
		internal ibq31eo taxItem;
		internal ibq31dn resaleNumber;
		internal ibq31dn accountNumber;
		internal ibq31ab creditLimit;

		/// <summary>
		/// The base class reads the object name from here.
		/// </summary>
		internal override ibq31t a()
		{
			return ibq31t.a("Customer");
		}

		/// <summary>
		/// Builds the field table; k must equal the number of filled slots in j (25), so adding a
		/// field means enlarging the array, raising k, creating the field and storing it at the
		/// next index. Each field gets this record as owner, a default value, the name callers use
		/// and the element name it maps to (for example BillingAddress to BillAddress); the
		/// trailing integers are passed through as given.
		/// </summary>
		protected internal override void m()
		{
			base.j = new ibq31b6[25];
			base.k = 25;
			listId = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Id"), ibq31t.a("ListID"), 2, 0, 0);
			base.j[0] = listId;
			timeCreated = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeCreated"), ibq31t.a("TimeCreated"), 2, 2, 0);
			base.j[1] = timeCreated;
			timeModified = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeModified"), ibq31t.a("TimeModified"), 2, 2, 0);
			base.j[2] = timeModified;
			editSequence = new ibq31dn(this, ibq31t.a(""), ibq31t.a("EditSequence"), ibq31t.a("EditSequence"), 2, 0, 2, 16);
			base.j[3] = editSequence;
			customerName = new ibq31dn(this, ibq31t.a(""), ibq31t.a("CustomerName"), ibq31t.a("Name"), 0, 1, 2, 41);
			base.j[4] = customerName;
			// Unlike the text fields, IsActive starts with a default of true rather than an empty
			// value.
			isActive = new ibq31an(this, true, ibq31t.a("IsActive"), ibq31t.a("IsActive"), 1, 1, 2);
			base.j[5] = isActive;
			isActive.r(ibq31t.a("3.0"));
			parent = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Parent"), ibq31t.a("ParentRef"), 1, 1, 2);
			base.j[6] = parent;
			companyName = new ibq31dn(this, ibq31t.a(""), ibq31t.a("CompanyName"), ibq31t.a("CompanyName"), 1, 1, 2, 41);
			base.j[7] = companyName;
			billingAddress = new ibq31bo(this, ibq31t.a(""), ibq31t.a("BillingAddress"), ibq31t.a("BillAddress"), 1, 1, 2);
			base.j[8] = billingAddress;
			shippingAddress = new ibq31bo(this, ibq31t.a(""), ibq31t.a("ShippingAddress"), ibq31t.a("ShipAddress"), 1, 1, 2);
			base.j[9] = shippingAddress;
			phone = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Phone"), ibq31t.a("Phone"), 1, 1, 2, 21);
			base.j[10] = phone;
			altPhone = new ibq31dn(this, ibq31t.a(""), ibq31t.a("AltPhone"), ibq31t.a("AltPhone"), 1, 1, 2, 21);
			base.j[11] = altPhone;
			fax = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Fax"), ibq31t.a("Fax"), 1, 1, 2, 21);
			base.j[12] = fax;
			email = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Email"), ibq31t.a("Email"), 1, 1, 2, 99);
			base.j[13] = email;
			contactName = new ibq31dn(this, ibq31t.a(""), ibq31t.a("ContactName"), ibq31t.a("Contact"), 1, 1, 2, 41);
			base.j[14] = contactName;
			altContactName = new ibq31dn(this, ibq31t.a(""), ibq31t.a("AltContactName"), ibq31t.a("AltContact"), 1, 1, 2, 41);
			base.j[15] = altContactName;
			customerType = new ibq31eo(this, ibq31t.a(""), ibq31t.a("CustomerType"), ibq31t.a("CustomerTypeRef"), 1, 1, 2);
			base.j[16] = customerType;
			terms = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Terms"), ibq31t.a("TermsRef"), 1, 1, 2);
			base.j[17] = terms;
			salesRep = new ibq31eo(this, ibq31t.a(""), ibq31t.a("SalesRep"), ibq31t.a("SalesRepRef"), 1, 1, 2);
			base.j[18] = salesRep;
			// Balance has no setter in this class; only t() reads it.
			balance = new ibq31ab(this, 0, ibq31t.a("Balance"), ibq31t.a("Balance"), 2, 2, 0);
			base.j[19] = balance;
			taxCode = new ibq31eo(this, ibq31t.a(""), ibq31t.a("TaxCode"), ibq31t.a("SalesTaxCodeRef"), 1, 1, 2);
			base.j[20] = taxCode;
			taxItem = new ibq31eo(this, ibq31t.a(""), ibq31t.a("TaxItem"), ibq31t.a("ItemSalesTaxRef"), 1, 1, 2);
			base.j[21] = taxItem;
			resaleNumber = new ibq31dn(this, ibq31t.a(""), ibq31t.a("ResaleNumber"), ibq31t.a("ResaleNumber"), 1, 1, 2, 15);
			base.j[22] = resaleNumber;
			accountNumber = new ibq31dn(this, ibq31t.a(""), ibq31t.a("AccountNumber"), ibq31t.a("AccountNumber"), 1, 1, 2, 99);
			base.j[23] = accountNumber;
			creditLimit = new ibq31ab(this, 0, ibq31t.a("CreditLimit"), ibq31t.a("CreditLimit"), 1, 1, 2);
			base.j[24] = creditLimit;
		}

		/// <summary>
		/// kw is set only when owner is an ibq31b5, otherwise it stays as the base left it. m()
		/// must run here, since every accessor below dereferences a field that m() creates.
		/// </summary>
		public ibq31bd(object owner, object context) : base(context)
		{
			if (owner is ibq31b5)
			{
				kw = (ibq31b5)owner;
			}
			m();
		}

		/// <summary>
		/// ListID is read-only here: no setter is exposed.
		/// </summary>
		public ibq31t f()
		{
			return listId.a();
		}

		public ibq31t ar()
		{
			return customerName.a();
		}

		public void y(ibq31t value)
		{
			customerName.e(value);
		}

		public bool ak()
		{
			return isActive.a();
		}

		public void a(bool value)
		{
			isActive.a(value);
		}

		public ibq31t aq()
		{
			return parent.a();
		}

		public void m(ibq31t value)
		{
			parent.d(value);
		}

		public ibq31t @as()
		{
			ibq31t result = parent.c();
			return result;
		}

		public void k(ibq31t value)
		{
			parent.a(value);
		}

		public ibq31t z()
		{
			return companyName.a();
		}

		public void h(ibq31t value)
		{
			companyName.e(value);
		}

		/// <summary>
		/// Both addresses are read and written as one ibq31t through the address object's g() and
		/// k().
		/// </summary>
		public ibq31t q()
		{
			return billingAddress.g();
		}

		public void p(ibq31t value)
		{
			billingAddress.k(value);
		}

		public ibq31t d()
		{
			return shippingAddress.g();
		}

		public void o(ibq31t value)
		{
			shippingAddress.k(value);
		}

		public ibq31t e()
		{
			return phone.a();
		}

		public void d(ibq31t value)
		{
			phone.e(value);
		}

		public ibq31t k()
		{
			return altPhone.a();
		}

		/// <summary>
		/// Names overlap only by parameter list: ac() reads Fax while ac(value) sets AltPhone, and
		/// ab() and ab(value) both reach taxCode but through its c() and a() members.
		/// </summary>
		public void ac(ibq31t value)
		{
			altPhone.e(value);
		}

		public ibq31t ac()
		{
			return fax.a();
		}

		public void u(ibq31t value)
		{
			fax.e(value);
		}

		public ibq31t ah()
		{
			return email.a();
		}

		public void q(ibq31t value)
		{
			email.e(value);
		}

		public ibq31t g()
		{
			return contactName.a();
		}

		public void i(ibq31t value)
		{
			contactName.e(value);
		}

		public ibq31t b()
		{
			return altContactName.a();
		}

		public void e(ibq31t value)
		{
			altContactName.e(value);
		}

		public ibq31t u()
		{
			return customerType.a();
		}

		/// <summary>
		/// customerType, terms, salesRep, taxCode and taxItem follow the same two-pair pattern as
		/// parent.
		/// </summary>
		public void a(ibq31t value)
		{
			customerType.d(value);
		}

		public ibq31t x()
		{
			return customerType.c();
		}

		public void j(ibq31t value)
		{
			customerType.a(value);
		}

		public ibq31t v()
		{
			return terms.a();
		}

		public void r(ibq31t value)
		{
			terms.d(value);
		}

		public ibq31t o()
		{
			return terms.c();
		}

		public void g(ibq31t value)
		{
			terms.a(value);
		}

		public ibq31t l()
		{
			return salesRep.a();
		}

		public void c(ibq31t value)
		{
			salesRep.d(value);
		}

		public ibq31t r()
		{
			return salesRep.c();
		}

		public void x(ibq31t value)
		{
			salesRep.a(value);
		}

		/// <summary>
		/// Balance and CreditLimit come back as plain integers from their ibq31ab fields; no
		/// conversion happens here.
		/// </summary>
		public int t()
		{
			return balance.a();
		}

		public ibq31t aj()
		{
			return taxCode.a();
		}

		public void f(ibq31t value)
		{
			taxCode.d(value);
		}

		public ibq31t ab()
		{
			return taxCode.c();
		}

		public void ab(ibq31t value)
		{
			taxCode.a(value);
		}

		public ibq31t p()
		{
			return taxItem.a();
		}

		public void n(ibq31t value)
		{
			taxItem.d(value);
		}

		public ibq31t c()
		{
			return taxItem.c();
		}

		public void w(ibq31t value)
		{
			taxItem.a(value);
		}

		public ibq31t ap()
		{
			return resaleNumber.a();
		}

		public void l(ibq31t value)
		{
			resaleNumber.e(value);
		}

		public ibq31t aa()
		{
			return accountNumber.a();
		}

		public void b(ibq31t value)
		{
			accountNumber.e(value);
		}

		public int s()
		{
			return creditLimit.a();
		}

		/// <summary>
		/// a is overloaded three ways: a(bool) sets IsActive, a(ibq31t) sets the customer type
		/// through d(), and this a(int) sets the credit limit.
		/// </summary>
		public void a(int value)
		{
			creditLimit.a(value);
		}
	}
}
