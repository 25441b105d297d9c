/*
 * Models one time-tracking record as fourteen field objects, held both in named fields and in the
 * inherited table j, with get and set methods for the ones a caller may change. The constructor
 * keeps the owner when it is an ibq31y and then calls m(), which builds every field and puts it in
 * its slot. a() returns "TimeTracking", while c() and b() both report -1. Reference fields expose
 * FullName and ListID separately, following ibq31eo, where setting one to a non-empty value clears
 * the other.
 */
using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	///   A time-tracking transaction: TimeTrackingAdd / TimeTrackingQuery / TxnDel.
	/// </summary>
	internal class ibq31eq : ibq31bl
	{
		internal ibq31dn txnId;
		internal ibq31dn timeCreated;
		internal ibq31dn timeModified;
		internal ibq31dn editSequence;
		internal ibq31ay txnNumber;
		internal ibq31a2 txnDate;
		internal ibq31eo employee;
		internal ibq31eo customer;
		internal ibq31eo serviceItem;
		internal ibq31da duration;
		internal ibq31eo payrollWageItem;
		internal ibq31dn notes;
		internal ibq31an isBillable;
		internal ibq31an isBilled;

		internal override ibq31t a()
		{
			return ibq31t.a("TimeTracking");
		}

		/// <summary>No expense lines.</summary>
		internal override int c()
		{
			return -1;
		}

		/// <summary>No item lines.</summary>
		internal override int b()
		{
			return -1;
		}

		/// <summary>
		/// j and k must agree: k is set to 14, the size of j, and slots 0 to 13 are each filled
		/// exactly once below. Adding a field means raising both numbers and giving it the next
		/// index; a slot left unfilled stays null.
		/// </summary>
		protected internal override void m()
		{
			((ibq31c4)this).j = new ibq31b6[14];
			((ibq31c4)this).k = 14;
			txnId = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Id"), ibq31t.a("TxnID"), 2, 0, 0);
			((ibq31c4)this).j[0] = txnId;
			timeCreated = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeCreated"), ibq31t.a("TimeCreated"), 2, 2, 0);
			((ibq31c4)this).j[1] = timeCreated;
			timeModified = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeModified"), ibq31t.a("TimeModified"), 2, 2, 0);
			((ibq31c4)this).j[2] = timeModified;
			editSequence = new ibq31dn(this, ibq31t.a(""), ibq31t.a("EditSequence"), ibq31t.a("EditSequence"), 2, 0, 0, 16);
			((ibq31c4)this).j[3] = editSequence;
			txnNumber = new ibq31ay(this, 0, ibq31t.a("TransactionNumber"), ibq31t.a("TxnNumber"), 2, 2, 0);
			((ibq31c4)this).j[4] = txnNumber;
			txnDate = new ibq31a2(this, ibq31t.a(""), ibq31t.a("TransactionDate"), ibq31t.a("TxnDate"), 1, 1, 2);
			((ibq31c4)this).j[5] = txnDate;
			employee = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Employee"), ibq31t.a("EntityRef"), 0, 1, 2);
			((ibq31c4)this).j[6] = employee;
			customer = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Customer"), ibq31t.a("CustomerRef"), 1, 1, 2);
			((ibq31c4)this).j[7] = customer;
			serviceItem = new ibq31eo(this, ibq31t.a(""), ibq31t.a("ServiceItem"), ibq31t.a("ItemServiceRef"), 1, 1, 2);
			((ibq31c4)this).j[8] = serviceItem;
			duration = new ibq31da(this, 0, ibq31t.a("Duration"), ibq31t.a("Duration"), 0, 1, 2);
			((ibq31c4)this).j[9] = duration;
			payrollWageItem = new ibq31eo(this, ibq31t.a(""), ibq31t.a("PayrollWageItem"), ibq31t.a("PayrollItemWageRef"), 1, 1, 2);
			((ibq31c4)this).j[10] = payrollWageItem;
			notes = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Notes"), ibq31t.a("Notes"), 1, 1, 2, 4095);
			((ibq31c4)this).j[11] = notes;
			isBillable = new ibq31an(this, false, ibq31t.a("IsBillable"), ibq31t.a("IsBillable"), 1, 1, 2);
			((ibq31c4)this).j[12] = isBillable;
			isBilled = new ibq31an(this, false, ibq31t.a("IsBilled"), ibq31t.a("IsBilled"), 2, 2, 0);
			((ibq31c4)this).j[13] = isBilled;
		}

		/// <summary>
		/// The owner is kept in kw only when it is an ibq31y; any other owner, or null, leaves kw
		/// untouched. m() runs last, so each accessor finds its field already built.
		/// </summary>
		public ibq31eq(object owner, object context) : base(context)
		{
			if (owner is ibq31y)
			{
				kw = (ibq31y)owner;
			}
			m();
		}

		public ibq31t f()
		{
			return txnId.a();
		}

		public ibq31t d()
		{
			return employee.a();
		}

		public void a(ibq31t value)
		{
			employee.d(value);
		}

		public ibq31t u()
		{
			return employee.c();
		}

		public void h(ibq31t value)
		{
			employee.a(value);
		}

		public ibq31t t()
		{
			return customer.a();
		}

		public void j(ibq31t value)
		{
			customer.d(value);
		}

		public ibq31t q()
		{
			return customer.c();
		}

		public void e(ibq31t value)
		{
			customer.a(value);
		}

		public int s()
		{
			return duration.a();
		}

		/// <summary>
		/// The argument type selects the field among the a overloads: a(ibq31t) sets the employee
		/// by FullName, a(5) sets the duration, and a(true) sets IsBillable.
		/// </summary>
		public void a(int value)
		{
			duration.a(value);
		}

		public bool o()
		{
			return isBillable.a();
		}

		public void a(bool value)
		{
			isBillable.a(value);
		}

		/// <summary>
		/// IsBilled has only a getter; IsBillable, set through a(bool), is a separate flag.
		/// </summary>
		public bool r()
		{
			return isBilled.a();
		}

		/// <summary>
		/// k() and f(ibq31t) cover Notes, while f() with no argument returns the TxnID.
		/// </summary>
		public ibq31t k()
		{
			return notes.a();
		}

		public void f(ibq31t value)
		{
			notes.e(value);
		}

		public ibq31t p()
		{
			return payrollWageItem.a();
		}

		public void c(ibq31t value)
		{
			payrollWageItem.d(value);
		}

		public ibq31t e()
		{
			return payrollWageItem.c();
		}

		public void d(ibq31t value)
		{
			payrollWageItem.a(value);
		}

		public ibq31t v()
		{
			return serviceItem.a();
		}

		public void i(ibq31t value)
		{
			serviceItem.d(value);
		}

		public ibq31t l()
		{
			return serviceItem.c();
		}

		public void b(ibq31t value)
		{
			serviceItem.a(value);
		}

		public ibq31t g()
		{
			return txnDate.a();
		}

		public void g(ibq31t value)
		{
			txnDate.e(value);
		}
	}
}
