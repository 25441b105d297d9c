/*
 * Holds a journal entry as nine field objects, registered in the inherited array j in fixed slots,
 * and exposes accessors over them. Header values go through ti, to and tn, while debit and credit
 * lines are read and written by index through tp and tq, each call passing a fixed key such as
 * "AccountRef", "Amount" or "Memo". The constructor must call m() before any accessor is used,
 * because every accessor dereferences fields that m() creates. aj feeds incoming data into slots 7
 * and 8, and the two property-routing overrides send "CreditLines" and "DebitLines" requests to tq
 * and tp.
 */
using System.Security;
using nsoftware.core.j2cs;

namespace nsoftware.core
{
	class ibq31al : ibq31bl
	{
		internal ibq31dn ti;                            // Id
		internal ibq31dn tk;                            // TimeCreated
		internal ibq31dn tl;                            // TimeModified
		internal ibq31dn tm;                            // EditSequence
		internal ibq31dn to;                            // RefNumber
		internal ibq31a2 tn;                            // TransactionDate
		internal ibq31ay tj;                            // TransactionNumber
		/// <summary>
		/// tp and tq hold the debit and credit line collections, and every per-index accessor below
		/// forwards to one of them.
		/// </summary>
		internal ibq31as tp;                            // JournalDebitLines
		internal ibq31as tq;                            // JournalCreditLines

		override internal ibq31t a()
		{
			return ibq31t.a("JournalEntry");
		}

		override internal int c()
		{
			return -1;
		}

		override internal int b()
		{
			return -1;
		}

		override protected internal void m()
		{
			// Both the array length and k are 9, one per field assigned below. tn goes in slot 5
			// and to in slot 6, against the declaration order, and aj depends on tp sitting in
			// slot 7 and tq in slot 8.
			base.j = new ibq31b6[ 9 ];
			base.k = 9;

			// Each field gets this record plus a pair of names, such as "Id" and "TxnID". Only to
			// and tm take an extra trailing integer, 20 and 16.
			ti = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Id"), ibq31t.a("TxnID"), 2, 2, 0);
			tj = new ibq31ay(this, 0, ibq31t.a("TransactionNumber"), ibq31t.a("TxnNumber"), 2, 2, 0);
			to = new ibq31dn(this, ibq31t.a(""), ibq31t.a("RefNumber"), ibq31t.a("RefNumber"), 1, 2, 2, 20);
			tn = new ibq31a2(this, ibq31t.a(""), ibq31t.a("TransactionDate"), ibq31t.a("TxnDate"), 3, 2, 2);
			tk = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeCreated"), ibq31t.a("TimeCreated"), 2, 2, 0);
			tl = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeModified"), ibq31t.a("TimeModified"), 2, 2, 0);
			tm = new ibq31dn(this, ibq31t.a(""), ibq31t.a("EditSequence"), ibq31t.a("EditSequence"), 2, 2, 0, 16);
			tp = new ibq31as(this, ibq31t.a("JournalDebitLines"), ibq31t.a("JournalDebitLines"), 0, 1, 2, ibq31t.a("Debit"));
			tq = new ibq31as(this, ibq31t.a("JournalCreditLines"), ibq31t.a("JournalCreditLines"), 0, 1, 2, ibq31t.a("Credit"));
			base.j[0] = ti;
			base.j[1] = tk;
			base.j[2] = tl;
			base.j[3] = tm;
			base.j[4] = tj;
			base.j[6] = to;
			base.j[5] = tn;
			base.j[7] = tp;
			base.j[8] = tq;
		}

		public ibq31al(object owner, object parent) : base(parent)
		{
			// kw is set only when owner is an ibq31cg; any other owner is ignored.
			if (owner is ibq31cg)
			{
				kw = (ibq31cg)owner;
			}
			m();
		}

		public ibq31t d()
		{
			return ti.a();
		}

		public ibq31t g()
		{
			return to.a();
		}

		public void a(ibq31t value)
		{
			to.a(value);
		}

		public ibq31t e()
		{
			return tn.a();
		}

		public void b(ibq31t value)
		{
			tn.a(value);
		}

		// Debit Functions

		public int f()
		{
			return tp.u();
		}
		
		public void p(int count)
		{
			tp.a(count);
		}
		
		/// <summary>
		/// AccountRef, EntityRef and ClassRef are each reachable on tp through two pairs: c/f here,
		/// and e/b further down. Amount uses the int pair b/d, and Memo uses a/e.
		/// </summary>
		public void l(int index, ibq31t value)
		{
			tp.c( index, ibq31t.a("AccountRef"), value);
		}		
		
		public ibq31t u(int index)
		{
			return tp.f( index, ibq31t.a("AccountRef"));
		}
		
		public void b(int index, int value)
		{
			tp.b( index, ibq31t.a("Amount"), value);
		}		
		
		public int i(int index)
		{
			return tp.d( index, ibq31t.a("Amount"));
		}
		
		public void g(int index, ibq31t value)
		{
			tp.a( index, ibq31t.a("Memo"), value);
		}		
		
		public ibq31t b(int index)
		{
			return tp.e( index, ibq31t.a("Memo"));
		}
		
		public void k(int index, ibq31t value)
		{
			tp.c( index, ibq31t.a("EntityRef"), value);
		}		
		
		public ibq31t l(int index)
		{
			return tp.f( index, ibq31t.a("EntityRef"));
		}
		
		public void c(int index, ibq31t value)
		{
			tp.c( index, ibq31t.a("ClassRef"), value);
		}		
		
		public ibq31t t(int index)
		{
			return tp.f( index, ibq31t.a("ClassRef"));
		}
		
		/// <summary>
		/// These reuse the keys of l/u, k/l and c/t, but call tp.e and tp.b instead of tp.c and
		/// tp.f.
		/// </summary>
		public void m(int index, ibq31t value)
		{
			tp.e( index, ibq31t.a("AccountRef"), value);
		}		
		
		public ibq31t r(int index)
		{
			return tp.b( index, ibq31t.a("AccountRef"));
		}
		
		public void a(int index, ibq31t value)
		{
			tp.e( index, ibq31t.a("EntityRef"), value);
		}		
		
		public ibq31t a(int index)
		{
			return tp.b( index, ibq31t.a("EntityRef"));
		}
		
		public void d(int index, ibq31t value)
		{
			tp.e( index, ibq31t.a("ClassRef"), value);
		}		
		
		public ibq31t k(int index)
		{
			return tp.b( index, ibq31t.a("ClassRef"));
		}

		// Credit Functions

		public int k()
		{
			return tq.u();
		}
		
		public void d(int count)
		{
			tq.a(count);
		}
		
		/// <summary>
		/// Overloads share names across sections, so parameter types decide the target. For
		/// example, b(int, int) sets a debit Amount, while b(int, ibq31t) sets a credit AccountRef.
		/// </summary>
		public void b(int index, ibq31t value)
		{
			tq.c( index, ibq31t.a("AccountRef"), value);
		}		
		
		public ibq31t h(int index)
		{
			return tq.f( index, ibq31t.a("AccountRef"));
		}
		
		public void c(int index, int value)
		{
			tq.b( index, ibq31t.a("Amount"), value);
		}		
		
		public int o(int index)
		{
			return tq.d( index, ibq31t.a("Amount"));
		}
		
		public void n(int index, ibq31t value)
		{
			tq.a( index, ibq31t.a("Memo"), value);
		}		
		
		public ibq31t c(int index)
		{
			return tq.e( index, ibq31t.a("Memo"));
		}
		
		public void e(int index, ibq31t value)
		{
			tq.c( index, ibq31t.a("EntityRef"), value);
		}		
		
		public ibq31t q(int index)
		{
			return tq.f( index, ibq31t.a("EntityRef"));
		}
		
		public void f(int index, ibq31t value)
		{
			tq.c( index, ibq31t.a("ClassRef"), value);
		}		
		
		public ibq31t j(int index)
		{
			return tq.f( index, ibq31t.a("ClassRef"));
		}
		
		public void h(int index, ibq31t value)
		{
			tq.e( index, ibq31t.a("AccountRef"), value);
		}		
		
		public ibq31t n(int index)
		{
			return tq.b( index, ibq31t.a("AccountRef"));
		}
		
		public void j(int index, ibq31t value)
		{
			tq.e( index, ibq31t.a("EntityRef"), value);
		}		
		
		public ibq31t m(int index)
		{
			return tq.b( index, ibq31t.a("EntityRef"));
		}
		
		public void i(int index, ibq31t value)
		{
			tq.e( index, ibq31t.a("ClassRef"), value);
		}		
		
		public ibq31t s(int index)
		{
			return tq.b( index, ibq31t.a("ClassRef"));
		}

		override protected internal void aj(ibq31t data)
		{
			// Credit lines are taken from data under "JournalCreditLine" and handed to slot 8
			// (tq). Debit lines follow into slot 7 (tp), so these indices must match m().
			ibq31t creditLines = a(data, ibq31t.a("JournalCreditLine"));
			base.j[8].b(creditLines);
			ibq31t debitLines = a(data, ibq31t.a("JournalDebitLine"));
			base.j[7].b(debitLines);
		}

		override protected internal int a(int field, int usage)
		{
			// Only field 5, the slot holding tn, is handled; it yields 1 when aq("2.0") is true
			// and 0 otherwise. Any other field throws ibq31ej with code 904, and the message
			// carries the number, e.g. "...field 3".
			switch (field)
			{
				case 5:
					return aq(ibq31t.a("2.0")) == true ? 1 : 0;

				default:
					{
						throw new ibq31ej(904, ibq31t.a("Internal error: Unknown usage for field " + field));
					}
			}
		}

		override internal void a(ibq31t property, ibq31t name, ibq31t value, int index)
		{
			// "CreditLines" is tested before "DebitLines", and anything else falls through to the
			// base implementation.
			if (property.c("CreditLines"))
				tq.d(index, name, value);
			else if (property.c("DebitLines"))
				tp.d(index, name, value);
			else
				base.a(property, name, value, index);
		}

		override internal ibq31t a(ibq31t property, ibq31t name, int index)
		{
			if (property.c("CreditLines"))
			{
				// A read tries a(index, name) first and falls back to c(index, name) only when
				// that throws ibq31ej. Other exception types, or an ibq31ej thrown by the
				// fallback, propagate to the caller.
				try
				{
					return tq.a(index, name);
				}
				catch (ibq31ej)
				{
					return tq.c(index, name);
				}
			}
			else
			if (property.c("DebitLines"))
			{
				try
				{
					return tp.a(index, name);
				}
				catch (ibq31ej)
				{
					return tp.c(index, name);
				}
			}
			else
				return base.a(property, name, index);
		}
	}
}
