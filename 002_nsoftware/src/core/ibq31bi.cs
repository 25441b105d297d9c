/*
 * Builds the XML pieces that void, delete and query a single transaction whose type comes from
 * a(), and maps the query response back onto the component's fields. ibq31bl supplies the opening
 * and closing pieces of each request. Its ay() issues a void for nine listed transaction types,
 * and aj() routes the response into the j entries picked by c() and b(). ibq31dm adds per-line
 * accessors that forward every field of the "Items" list to the ibq31j held in mw. The mx flag,
 * set through the "IncludeLinkedTxns" property, changes the query tail built by ai().
 */
using nsoftware.core.j2cs;
namespace nsoftware.core
{
	internal abstract class ibq31bl : ibq31c4 {
		internal abstract int c();
		internal abstract int b();
		/// <summary>
		/// Opening of a void request: the value of a() sits inside TxnVoidType, and az() must
		/// follow to close TxnVoidRq.
		/// </summary>
		internal ibq31t a0() {
			return ibq31t.a(ibq31t.a(ibq31t.a("<TxnVoidRq><TxnVoidType>"), a()), ibq31t.a("</TxnVoidType>"));
		}

		internal ibq31t az() {
			return ibq31t.a("</TxnVoidRq>");
		}

		/// <summary>
		/// Delete request opening, same shape as a0() but under TxnDelRq; af() supplies the
		/// matching close.
		/// </summary>
		internal override ibq31t ae() {
			return ibq31t.a(ibq31t.a(ibq31t.a("<TxnDelRq><TxnDelType>"), a()), ibq31t.a("</TxnDelType>"));
		}

		internal override ibq31t af() {
			return ibq31t.a("</TxnDelRq>");
		}

		/// <summary>
		/// Query opening names the element after a(), e.g. a() of "Invoice" gives
		/// "&lt;InvoiceQueryRq&gt;&lt;TxnID&gt;"; ai() closes it with the same name after the ID.
		/// </summary>
		internal override ibq31t ag() {
			return ibq31t.a(ibq31t.a(ibq31t.a("<"), a()), ibq31t.a("QueryRq><TxnID>"));
		}

		/// <summary>
		/// When true, ai() asks for linked transactions as well; it is changed only by the
		/// "IncludeLinkedTxns" property in c(name, value).
		/// </summary>
		internal bool mx = false;
		/// <summary>
		/// Line items are always requested; the optional elements are appended in a fixed order,
		/// IncludeLinkedTxns before OwnerID, ahead of the closing tag built from a().
		/// </summary>
		internal override ibq31t ai() {
			ibq31t request = ibq31t.a("</TxnID><IncludeLineItems>true</IncludeLineItems>");
			if(this.mx) {
				request = ibq31t.a(request, ibq31t.a("<IncludeLinkedTxns>true</IncludeLinkedTxns>"));
			}

			// OwnerID 0 is added only when aq accepts "2.0" and bi() is false.
			if(aq(ibq31t.a("2.0")) && !bi()) {
				request = ibq31t.a(request, ibq31t.a("<OwnerID>0</OwnerID>"));
			}

			request = ibq31t.a(request, ibq31t.a(ibq31t.a(ibq31t.a("</"), a()), ibq31t.a("QueryRq>")));
			return request;
		}

		public ibq31bl(object owner)
			: base(owner) {
		}

		/// <summary>
		/// Any type outside the nine checked names is rejected with code 999 before a request is
		/// built.
		/// </summary>
		public void ay() {
			if(!a().c("Invoice") && !a().c("SalesReceipt") && !a().c("CreditMemo") && !a().c("Bill") && !a().c("VendorCredit") && !a().c("Check") && !a().c("CreditCardCharge") && !a().c("CreditCardCredit") && !a().c("JournalEntry")) {
				throw new ibq31ej(999, ibq31t.a(ibq31t.a("Internal error: Cancel not supported for "), a()));
			}

			// The void opening and closing pieces are passed with code 6 to a(), and the returned
			// response goes back to a() with the same code.
			ibq31t response = a(6, a0(), az());
			a(response, 6);
			return;
		}

		/// <summary>
		/// Cuts from the "&lt;tag&gt;" opening to the end of the matching "&lt;/tag&gt;", so the
		/// result includes both tags. A missing opening gives an empty value rather than an error.
		/// Only the exact form "&lt;tag&gt;" is searched for, so an opening tag that carries
		/// attributes is not found.
		/// </summary>
		protected internal ibq31t a(ibq31t xml, ibq31t tag) {
			int start = xml.f(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), tag), ibq31t.a(">"))));
			ibq31t closeTag;
			int end;
			ibq31t element;
			if(start == -1) {
				element = ibq31t.a("");
			} else {
				closeTag = ibq31t.a(ibq31t.a(ibq31t.a("</"), tag), ibq31t.a(">"));
				// end is moved past the close tag by adding its d(); it equals closeTag.d() alone
				// only when xml.d(closeTag) yields 0, and that case raises error 901.
				end = xml.d(ibq31t.a(closeTag)) + closeTag.d();
				if(end == closeTag.d()) {
					throw new ibq31ej(901, ibq31t.a(ibq31t.a("Malformed XML : "), tag), xml);
				}

				element = ibq31t.a(xml.a(start, end));
			}
			return element;
		}

		/// <summary>
		/// The element name comes from ibq31ac.a applied to a2(); extraction follows a(xml, tag),
		/// so a missing element yields an empty value.
		/// </summary>
		protected internal ibq31t y(ibq31t response) {
			return a(response, ibq31ac.a(a2()));
		}

		/// <summary>
		/// c() and b() return -1 when there is nothing to fill. Otherwise c() picks the j entry
		/// that receives the extracted element, and b() picks an entry, cast to ibq31j, that
		/// receives the whole response.
		/// </summary>
		protected internal override void aj(ibq31t response) {
			if(c() != -1) {
				ibq31t element = y(response);
				this.j[c()].b(element);
			}

			if(b() != -1) {
				((ibq31j)(this.j[b()])).d(response);
			}

			return;
		}

		/// <summary>
		/// "TransactionId" and "ro-TransactionId" are aliases stored under "Id" and "ro-Id". For
		/// "IncludeLinkedTxns", "true", "Yes" and "1" set mx and any other value clears it. All
		/// other names fall through to the base class.
		/// </summary>
		public override void c(ibq31t name, ibq31t value) {
			if(name.c("TransactionId")) {
				c(ibq31t.a("Id"), value);
			} else {
				if(name.c("ro-TransactionId")) {
					c(ibq31t.a("ro-Id"), value);
				} else {
					if(name.e("IncludeLinkedTxns")) {
						if(value.e("true") || value.e("Yes") || value.c("1")) {
							this.mx = true;
						} else {
							this.mx = false;
						}
					} else {
						base.c(name, value);
					}
				}
			}
			return;
		}

		/// <summary>
		/// Reading mirrors c(name, value), except that "ro-TransactionId" is not aliased here and
		/// reaches base.ao; the flag reads back as "True" or "False".
		/// </summary>
		public override ibq31t ao(ibq31t name) {
			ibq31t value;
			if(name.c("TransactionId")) {
				value = ao(ibq31t.a("Id"));
			} else {
				if(name.e("IncludeLinkedTxns")) {
					value = ibq31t.a(this.mx ? "True" : "False");
				} else {
					value = base.ao(name);
				}
			}
			return value;
		}
	}
	/// <summary>
	/// Each getter and setter here forwards an index and a fixed field name to mw, which must be
	/// assigned before any of them is called.
	/// </summary>
	internal abstract class ibq31dm : ibq31bl {
		public ibq31dm(object owner)
			: base(owner) {
		}

		internal ibq31j mw;
		public int ax() {
			return this.mw.u();
		}

		/// <summary>
		/// Sets the number of item lines in mw; ax() reads it back.
		/// </summary>
		public void o(int count) {
			this.mw.a(count);
			return;
		}

		public void r(int index, ibq31t value) {
			this.mw.c(index, ibq31t.a("ItemRef"), value);
			return;
		}

		public ibq31t w(int index) {
			return this.mw.f(index, ibq31t.a("ItemRef"));
		}

		public void s(int index, ibq31t value) {
			this.mw.c(index, ibq31t.a("ItemGroupRef"), value);
			return;
		}

		public ibq31t m(int index) {
			return this.mw.f(index, ibq31t.a("ItemGroupRef"));
		}

		public void h(int index, ibq31t value) {
			this.mw.a(index, ibq31t.a("Desc"), value);
			return;
		}

		public ibq31t ag(int index) {
			return this.mw.e(index, ibq31t.a("Desc"));
		}

		public void c(int index, int value) {
			this.mw.a(index, ibq31t.a("Quantity"), value);
			return;
		}

		public int af(int index) {
			return this.mw.g(index, ibq31t.a("Quantity"));
		}

		public void h(int index, int value) {
			this.mw.c(index, ibq31t.a("Cost"), value);
			return;
		}

		public int aa(int index) {
			return this.mw.h(index, ibq31t.a("Cost"));
		}

		public void f(int index, int value) {
			this.mw.b(index, ibq31t.a("Amount"), value);
			return;
		}

		public int ae(int index) {
			return this.mw.d(index, ibq31t.a("Amount"));
		}

		public void k(int index, ibq31t value) {
			this.mw.c(index, ibq31t.a("CustomerRef"), value);
			return;
		}

		public ibq31t ad(int index) {
			return this.mw.f(index, ibq31t.a("CustomerRef"));
		}

		public void i(int index, ibq31t value) {
			this.mw.c(index, ibq31t.a("ClassRef"), value);
			return;
		}

		public ibq31t x(int index) {
			return this.mw.f(index, ibq31t.a("ClassRef"));
		}

		public void n(int index, ibq31t value) {
			this.mw.c(index, ibq31t.a("SalesTaxCodeRef"), value);
			return;
		}

		public ibq31t ac(int index) {
			return this.mw.f(index, ibq31t.a("SalesTaxCodeRef"));
		}

		/// <summary>
		/// This second group of reference accessors uses other mw methods (e and b rather than c
		/// and f) on the same field names, so the two ItemRef, CustomerRef and similar groups are
		/// not interchangeable.
		/// </summary>
		public void j(int index, ibq31t value) {
			this.mw.e(index, ibq31t.a("ItemRef"), value);
			return;
		}

		public ibq31t u(int index) {
			return this.mw.b(index, ibq31t.a("ItemRef"));
		}

		public void m(int index, ibq31t value) {
			this.mw.e(index, ibq31t.a("ItemGroupRef"), value);
			return;
		}

		public ibq31t s(int index) {
			return this.mw.b(index, ibq31t.a("ItemGroupRef"));
		}

		public void p(int index, ibq31t value) {
			this.mw.e(index, ibq31t.a("CustomerRef"), value);
			return;
		}

		public ibq31t z(int index) {
			return this.mw.b(index, ibq31t.a("CustomerRef"));
		}

		public void l(int index, ibq31t value) {
			this.mw.e(index, ibq31t.a("ClassRef"), value);
			return;
		}

		public ibq31t q(int index) {
			return this.mw.b(index, ibq31t.a("ClassRef"));
		}

		public void q(int index, ibq31t value) {
			this.mw.e(index, ibq31t.a("SalesTaxCodeRef"), value);
			return;
		}

		public ibq31t ab(int index) {
			return this.mw.b(index, ibq31t.a("SalesTaxCodeRef"));
		}

		/// <summary>
		/// Setting Rate clears RatePercent and g() does the reverse, so only the last one set keeps
		/// a value; the markup pair at e() and i() follows the same rule.
		/// </summary>
		public void d(int index, int value) {
			this.mw.c(index, ibq31t.a("Rate"), value);
			this.mw.b(index, ibq31t.a("RatePercent"), ibq31t.a(""));
			return;
		}

		public int p(int index) {
			return this.mw.h(index, ibq31t.a("Rate"));
		}

		public void g(int index, int value) {
			this.mw.b(index, ibq31t.a("Rate"), ibq31t.a(""));
			this.mw.a(index, ibq31t.a("RatePercent"), value);
			return;
		}

		public int n(int index) {
			return this.mw.g(index, ibq31t.a("RatePercent"));
		}

		public void o(int index, ibq31t value) {
			this.mw.a(index, ibq31t.a("ServiceDate"), value);
			return;
		}

		public ibq31t y(int index) {
			return this.mw.e(index, ibq31t.a("ServiceDate"));
		}

		public void e(int index, int value) {
			this.mw.c(index, ibq31t.a("MarkupRate"), value);
			this.mw.b(index, ibq31t.a("MarkupRatePercent"), ibq31t.a(""));
			return;
		}

		public int r(int index) {
			return this.mw.h(index, ibq31t.a("MarkupRate"));
		}

		public void i(int index, int value) {
			this.mw.b(index, ibq31t.a("MarkupRate"), ibq31t.a(""));
			this.mw.a(index, ibq31t.a("MarkupRatePercent"), value);
			return;
		}

		public int t(int index) {
			return this.mw.g(index, ibq31t.a("MarkupRatePercent"));
		}

		/// <summary>
		/// Only the "Items" list is served by mw; any other list name goes to the base class.
		/// </summary>
		internal override void a(ibq31t listName, ibq31t field, ibq31t value, int index) {
			if(listName.c("Items")) {
				this.mw.d(index, field, value);
			} else {
				base.a (listName, field, value, index);
			}
			return;
		}

		internal override ibq31t a(ibq31t listName, ibq31t field, int index) {
			ibq31t value;
			if(listName.c("Items")) {
				// mw.a is tried first, and if it throws ibq31ej, mw.c is used for the same index
				// and field; other exception types propagate.
				try {
					value = this.mw.a(index, field);
				} catch(ibq31ej) {
					value = this.mw.c(index, field);
				}
			} else {
				value = base.a (listName, field, index);
			}
			return value;
		}
	}
}
