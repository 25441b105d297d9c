/*
 * Extends ibq31el with an A/R account reference, a PO number, a terms reference and a pending
 * flag, all created in w() and read or written through one-line accessors. The two references each
 * have two get/set pairs, one through the field's a() and d(), the other through c() and a().
 */
using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	///   Invoice and credit memo: the A/R account, PO number, terms and pending flag over the sales transaction.
	/// </summary>
	internal abstract class ibq31dd : ibq31el
	{
		internal ibq31eo ox;
		internal ibq31dn oy;
		internal ibq31eo oz;
		internal ibq31an pa;

		public ibq31dd(object owner) : base(owner)
		{
		}

		protected internal override void w()
		{
			// base.w() runs first so the inherited fields exist before these are added; mw is
			// assigned afterwards, so this ibq31df item-line collection replaces whatever the base
			// stored there.
			base.w();
			ox = new ibq31eo(this, ibq31t.a(""), ibq31t.a("ARAccount"), ibq31t.a("ARAccountRef"), 1, 1, 2);
			oy = new ibq31dn(this, ibq31t.a(""), ibq31t.a("PONumber"), ibq31t.a("PONumber"), 1, 1, 2, 25);
			oz = new ibq31eo(this, ibq31t.a(""), ibq31t.a("Terms"), ibq31t.a("TermsRef"), 1, 1, 2);
			pa = new ibq31an(this, false, ibq31t.a("IsPending"), ibq31t.a("IsPending"), 1, 1, 2);
			mw = new ibq31df(this, ibq31t.a("Items"), ibq31t.a("Items Tag Undefined"), 1, 1, 2);
		}

		public ibq31t y()
		{
			return ox.a();
		}

		public void c(ibq31t value)
		{
			ox.d(value);
		}

		public ibq31t i()
		{
			return ox.c();
		}

		public void d(ibq31t value)
		{
			ox.a(value);
		}

		public ibq31t n()
		{
			return oy.a();
		}

		public void e(ibq31t value)
		{
			oy.e(value);
		}

		public ibq31t p()
		{
			return oz.a();
		}

		public void t(ibq31t value)
		{
			oz.d(value);
		}

		public ibq31t q()
		{
			return oz.c();
		}

		public void v(ibq31t value)
		{
			oz.a(value);
		}

		public bool l()
		{
			return pa.a();
		}

		public void a(bool value)
		{
			pa.a(value);
		}
	}
}
