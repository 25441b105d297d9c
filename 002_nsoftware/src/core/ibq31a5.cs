/*
 * Holds an ordered set of field name and value pairs for one entity and builds XML request text
 * around them: query by ID, query by full name and delete. Responses are parsed back into the same
 * pairs. The two parallel lists are the shared state. m() recreates them empty, a(name, value) and
 * the response parser append to them, and a(mode, header, footer) writes them out as elements.
 */
using System;
using nsoftware.core.j2cs;
namespace nsoftware.core {
	internal class ibq31a5 : ibq31c4 {
		/// <summary>
		/// Entry i of fieldNames pairs with entry i of fieldValues, so every add must push to both
		/// lists.
		/// </summary>
		private ibq31b fieldNames;
		private ibq31b fieldValues;

		internal override ibq31t a() {
			return entityName;
		}

		internal override ibq31t ag() {
			// With entityName "Customer" and objectType "List" this yields
			// "<CustomerQueryRq><ListID>".
			return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), entityName), ibq31t.a("QueryRq><")), objectType), ibq31t.a("ID>"));
		}

		internal override ibq31t ai() {
			// Closes in the reverse order of ag(), for example "</ListID></CustomerQueryRq>".
			return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("</"), objectType), ibq31t.a("ID></")), entityName), ibq31t.a("QueryRq>"));
		}

		internal ibq31t b() {
			return ibq31t.a(ibq31t.a(ibq31t.a("<"), entityName), ibq31t.a("QueryRq><FullName>"));
		}

		internal ibq31t e() {
			return ibq31t.a(ibq31t.a(ibq31t.a("</FullName></"), entityName), ibq31t.a("QueryRq>"));
		}

		internal override ibq31t ae() {
			// With objectType "List" and entityName "Account" this yields
			// "<ListDelRq><ListDelType>Account</ListDelType>".
			return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), objectType), ibq31t.a("DelRq><")), objectType), ibq31t.a("DelType>")), entityName), ibq31t.a("</")), objectType), ibq31t.a("DelType>"));
		}

		internal override ibq31t af() {
			return ibq31t.a(ibq31t.a(ibq31t.a("</"), objectType), ibq31t.a("DelRq>"));
		}

		private ibq31t entityName = ibq31t.a("");
		private ibq31t objectType = ibq31t.a("List");

		/// <summary>
		/// Only an ibq31cu owner is kept in kw. Any other owner is ignored.
		/// </summary>
		public ibq31a5(Object owner, Object config) : base(config) {
			if (owner is ibq31cu) {
				kw = (ibq31cu) owner;
			}
			m();
		}

		public ibq31t d() {
			return entityName;
		}

		public void d(ibq31t value) {
			entityName = value;
		}

		public ibq31t c() {
			return objectType;
		}

		public void b(ibq31t value) {
			objectType = value;
		}

		public ibq31t f() {
			ibq31t result;
			try {
				result = a(0, a1(), a5());
			}
			catch (ibq31dt exc) {
				result = ibq31t.a("");
			}
			return result;
		}

		protected internal override void m() {
			fieldNames = new ibq31b();
			fieldValues = new ibq31b();
		}

		public void a(ibq31t name, ibq31t value) {
			fieldNames.d(name);
			fieldValues.d(value);
		}

		public ibq31t c(ibq31t name) {
			int index = fieldNames.b(name);
			ibq31t result = null;
			// A missing name gives an empty string rather than null.
			if (index == -1) {
				result = ibq31t.a("");
			}
			else {
				result = (ibq31t) fieldValues.b(index);
			}
			return result;
		}

		protected internal override void a(ibq31t response, bool flag) {
			ibq31af parser = new ibq31af();
			try {
				// Parsed pairs are appended to the existing ones, not swapped in for them.
				parser.s();
				parser.d(true);
				parser.h(response);
				parser.j(ibq31t.a("/"));
				ibq31t rootPath = ibq31t.a(ibq31t.a("/"), parser.r());
				parser.j(rootPath);
				int count = parser.q();
				ibq31t[] names = new ibq31t[count];
				ibq31t[] values = new ibq31t[count];
				for (int i = 0; i < count; i++) {
					// The child index is 1-based, giving paths such as "/Root/[1]".
					parser.j(ibq31t.a(string.Concat(ibq31t.a(ibq31t.a(rootPath, ibq31t.a("/["))), i + 1, "]")));
					names[i] = parser.r();
					// A leaf child stores its text. Any other child stores what a() returns.
					if (parser.q() == 0) {
						values[i] = parser.p();
					}
					else {
						values[i] = parser.a();
					}
					fieldNames.d(new ibq31t(ibq31t.a(names[i])));
					fieldValues.d(new ibq31t(ibq31t.a(values[i])));
				}
			}
			catch (ibq31dt exc) {
				throw new ibq31ej(901, ibq31t.a(ibq31t.a("Error in XML Parser:"), exc.a()), response);
			}
		}

		protected internal override ibq31t a(int mode, ibq31t header, ibq31t footer) {
			ibq31t result = ibq31t.a(be(), header);

			int index;
			for (index = 0; index < checked(fieldNames.c() - 1) + 1; index++) {
				result = ibq31t.a(result, ibq31t.a(ibq31t.a(ibq31t.a("<"), (ibq31t) fieldNames.b(index)), ibq31t.a(">")));
				result = ibq31t.a(result, (ibq31t) fieldValues.b(index));
				result = ibq31t.a(result, ibq31t.a(ibq31t.a(ibq31t.a("</"), (ibq31t) fieldNames.b(index)), ibq31t.a(">")));
				// Mode 5 jumps the index past the end, so only the first pair is written.
				if (mode == 5) {
					index = fieldNames.c();
				}
			}

			result = ibq31t.a(result, ibq31t.a(footer, bl()));
			return result;
		}

		public void e(ibq31t fullName) {
			// Any objectType other than "List" is rejected with error 451.
			if (!objectType.c("List")) {
				throw new ibq31ej(451, ibq31t.a("This method is only supported if objectType = List."));
			}
			fullName = fullName.b();
			if (fullName.c("")) {
				throw new ibq31ej(110, ibq31t.a("A full name must be specified to GetByName."));
			}
			// The request is be(), the FullName query opening, the name, its closing tags, and
			// then bl(). It is passed on with mode 3.
			ibq31t request = ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(be(), b()), fullName), e()), bl());
			a(request, 3);
		}

		public ibq31t a(ibq31t name) {
			return c(name, 0);
		}
	}
}
