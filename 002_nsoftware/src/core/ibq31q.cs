/*
 * Builds XML list requests around the entity name from a(). ag and ai wrap a ListID query, al and
 * am wrap a FullName query, and ae and af wrap a ListDelRq. The closing parts add
 * <OwnerID>0</OwnerID> when aq("2.0") passes and bi() is false. ad(fullName) joins be(), the
 * FullName opening, the name, the closing and bl(), then passes the result to a with code 3.
 */
namespace nsoftware.core {
	internal abstract class ibq31q : ibq31c4
	{
		internal override nsoftware.core.j2cs.ibq31t ag()
		{
			return nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<"), a()), nsoftware.core.j2cs.ibq31t.a("QueryRq><ListID>"));
		}

		internal override nsoftware.core.j2cs.ibq31t ai()
		{
			nsoftware.core.j2cs.ibq31t request = nsoftware.core.j2cs.ibq31t.a("</ListID>");
			// Example for Account with that condition met:
			// </ListID><OwnerID>0</OwnerID></AccountQueryRq>.
			if (aq(nsoftware.core.j2cs.ibq31t.a("2.0")) && !bi()) {
				request = nsoftware.core.j2cs.ibq31t.a(request, nsoftware.core.j2cs.ibq31t.a("<OwnerID>0</OwnerID>"));
			}
			request = nsoftware.core.j2cs.ibq31t.a(request, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("</"), a()), nsoftware.core.j2cs.ibq31t.a("QueryRq>")));
			return request;
		}

		internal virtual nsoftware.core.j2cs.ibq31t al()
		{
			return nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<"), a()), nsoftware.core.j2cs.ibq31t.a("QueryRq><FullName>"));
		}

		internal virtual nsoftware.core.j2cs.ibq31t am()
		{
			nsoftware.core.j2cs.ibq31t request = nsoftware.core.j2cs.ibq31t.a("</FullName>");
			if (aq(nsoftware.core.j2cs.ibq31t.a("2.0")) && !bi()) {
				request = nsoftware.core.j2cs.ibq31t.a(request, nsoftware.core.j2cs.ibq31t.a("<OwnerID>0</OwnerID>"));
			}
			request = nsoftware.core.j2cs.ibq31t.a(request, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("</"), a()), nsoftware.core.j2cs.ibq31t.a("QueryRq>")));
			return request;
		}

		internal override nsoftware.core.j2cs.ibq31t ae()
		{
			return nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<ListDelRq><ListDelType>"), a()), nsoftware.core.j2cs.ibq31t.a("</ListDelType>"));
		}

		internal override nsoftware.core.j2cs.ibq31t af()
		{
			return nsoftware.core.j2cs.ibq31t.a("</ListDelRq>");
		}

		/// <summary>
		/// Hook for subclasses to rewrite the name before it is spliced into the request; here it
		/// is returned unchanged.
		/// </summary>
		internal virtual nsoftware.core.j2cs.ibq31t s(nsoftware.core.j2cs.ibq31t name)
		{
			return name;
		}

		public ibq31q(object owner) : base(owner)
		{
		}

		/// <summary>
		/// Empty here; ibq31b1 overrides it to raise error 421.
		/// </summary>
		protected internal override void ad()
		{
		}

		public void ad(nsoftware.core.j2cs.ibq31t fullName)
		{
			// The name passes through fullName.b() and ibq31af.b before the emptiness test, so
			// input that comes out empty raises error 110.
			fullName = ibq31af.b(fullName.b());
			if (fullName.c("")) {
				throw new nsoftware.core.ibq31ej(110, nsoftware.core.j2cs.ibq31t.a("A full name must be specified to GetByName."));
			}
			nsoftware.core.j2cs.ibq31t name = s(fullName);
			// For Account and the name Checking this gives be(), then
			// <AccountQueryRq><FullName>Checking</FullName>, the optional OwnerID,
			// </AccountQueryRq>, then bl().
			nsoftware.core.j2cs.ibq31t request = nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(be(), al()), name), am()), bl());
			a(request, 3);
		}
	}
}
