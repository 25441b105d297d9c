/*
 * Builds an XML query request for one record type from a set of filter fields, sends it through
 * inherited members, and splits the response into captured record fragments and their IDs. Setters
 * either store values as given, range-check them, or pass dates through ibq31a2 first. ad() picks
 * a filter builder from tr, wraps the result in the request element named by entityTypeName, and
 * hands the response to ResultParser. ResultParser reads the status code from the head of the
 * response. Only when that code is 0 does it stream the XML, copying each matching record into us
 * and each record's first TxnID or ListID text into ut; these become up and uo. tr must be nonzero
 * before ad(), and af() or aq() clears filters between queries.
 */
namespace nsoftware.core
{
	internal class ibq31dp : ibq31s
	{
		/// <summary>
		/// Sets every filter field to zero or an empty ibq31t without going through formatDate.
		/// itemType, includeLinkedTxns, uo and up are not touched, so the item subtype, the
		/// linked-transactions flag and the last results all survive a reset.
		/// </summary>
		internal void af()
		{
			tr = 0;
			maxReturned = 0;
			fromModifiedDate = nsoftware.core.j2cs.ibq31t.a("");
			toModifiedDate = nsoftware.core.j2cs.ibq31t.a("");
			activeStatus = 0;
			nameRangeFrom = nsoftware.core.j2cs.ibq31t.a("");
			nameRangeTo = nsoftware.core.j2cs.ibq31t.a("");
			nameContains = nsoftware.core.j2cs.ibq31t.a("");
			nameStartsWith = nsoftware.core.j2cs.ibq31t.a("");
			nameEndsWith = nsoftware.core.j2cs.ibq31t.a("");
			totalBalanceMinimum = 0;
			totalBalanceMaximum = 0;
			fromTxnDate = nsoftware.core.j2cs.ibq31t.a("");
			toTxnDate = nsoftware.core.j2cs.ibq31t.a("");
			refNumberFrom = nsoftware.core.j2cs.ibq31t.a("");
			refNumberTo = nsoftware.core.j2cs.ibq31t.a("");
			refNumberContains = nsoftware.core.j2cs.ibq31t.a("");
			refNumberStartsWith = nsoftware.core.j2cs.ibq31t.a("");
			refNumberEndsWith = nsoftware.core.j2cs.ibq31t.a("");
			entityName = nsoftware.core.j2cs.ibq31t.a("");
			accountName = nsoftware.core.j2cs.ibq31t.a("");
			paidStatus = 0;
			otherEntityName = nsoftware.core.j2cs.ibq31t.a("");
		}

		/// <summary>
		/// Defaults to 0, which gives the plain "Item" request for tr 18; only g(int) changes it,
		/// and af() never resets it.
		/// </summary>
		int itemType = 0;
		/// <summary>
		/// Set only through the configuration override c(name, value) and read only by
		/// transactionFilter().
		/// </summary>
		bool includeLinkedTxns = false;
		/// <summary>
		/// kw is assigned only when owner is an ibq31bt, and is left alone otherwise. af() then
		/// gives every filter field its reset value before any setter can run.
		/// </summary>
		public ibq31dp(object owner, object context) : base(context)
		{
			if (owner is ibq31bt) {
				kw = (ibq31bt) owner;
			}
			af();
		}

		/// <summary>
		/// Selects both the record type and the filter builder; ad() rejects 0. i(int) accepts any
		/// int, and codes with no fixed name in entityTypeName fall back to otherEntityName.
		/// </summary>
		internal int tr;
		public void i(int value)
		{
			tr = value;
		}

		public int u()
		{
			int result = tr;
			return (result);
		}

		/// <summary>
		/// A value of 0 means no MaxReturned element is written by any of the three filter
		/// builders.
		/// </summary>
		int maxReturned;
		public int aa()
		{
			int result = maxReturned;
			return (result);
		}

		public void f(int value)
		{
			maxReturned = value;
		}

		nsoftware.core.j2cs.ibq31t fromModifiedDate;
		public nsoftware.core.j2cs.ibq31t ao()
		{
			nsoftware.core.j2cs.ibq31t result = fromModifiedDate;
			return (result);
		}

		/// <summary>
		/// Stores the formatDate result, so ao() returns the formatted form rather than the value
		/// that was passed in; m, i and c do the same for the other three date fields.
		/// </summary>
		public void p(nsoftware.core.j2cs.ibq31t value)
		{
			fromModifiedDate = formatDate(value);
		}

		nsoftware.core.j2cs.ibq31t toModifiedDate;
		public nsoftware.core.j2cs.ibq31t ah()
		{
			nsoftware.core.j2cs.ibq31t result = toModifiedDate;
			return (result);
		}

		public void m(nsoftware.core.j2cs.ibq31t value)
		{
			toModifiedDate = formatDate(value);
		}

		int activeStatus;
		public int aj()
		{
			int result = activeStatus;
			return (result);
		}

		/// <summary>
		/// Accepts 0 to 3. listFilter turns 1, 2 and 3 into ActiveOnly, InactiveOnly and All, and
		/// writes nothing for 0. An out-of-range value throws error 104 and keeps the previous
		/// setting.
		/// </summary>
		public void h(int value)
		{
			if (value < 0 || value > 3) {
				throw new ibq31ej(104, nsoftware.core.j2cs.ibq31t.a("Illegal value for ActiveStatus"));
			}
			activeStatus = value;
		}

		nsoftware.core.j2cs.ibq31t nameRangeFrom;
		public nsoftware.core.j2cs.ibq31t ar()
		{
			nsoftware.core.j2cs.ibq31t result = nameRangeFrom;
			return (result);
		}

		/// <summary>
		/// Name and reference filters are stored raw; they go through ibq31af.b only at the moment
		/// they are written into the request XML.
		/// </summary>
		public void k(nsoftware.core.j2cs.ibq31t value)
		{
			nameRangeFrom = value;
		}

		nsoftware.core.j2cs.ibq31t nameRangeTo;
		public nsoftware.core.j2cs.ibq31t an()
		{
			nsoftware.core.j2cs.ibq31t result = nameRangeTo;
			return (result);
		}

		public void h(nsoftware.core.j2cs.ibq31t value)
		{
			nameRangeTo = value;
		}

		nsoftware.core.j2cs.ibq31t nameContains;
		public nsoftware.core.j2cs.ibq31t ap()
		{
			nsoftware.core.j2cs.ibq31t result = nameContains;
			return (result);
		}

		public void e(nsoftware.core.j2cs.ibq31t value)
		{
			nameContains = value;
		}

		nsoftware.core.j2cs.ibq31t nameStartsWith;
		public nsoftware.core.j2cs.ibq31t ak()
		{
			nsoftware.core.j2cs.ibq31t result = nameStartsWith;
			return (result);
		}

		public void d(nsoftware.core.j2cs.ibq31t value)
		{
			nameStartsWith = value;
		}

		nsoftware.core.j2cs.ibq31t nameEndsWith;
		public nsoftware.core.j2cs.ibq31t l()
		{
			nsoftware.core.j2cs.ibq31t result = nameEndsWith;
			return (result);
		}

		public void l(nsoftware.core.j2cs.ibq31t value)
		{
			nameEndsWith = value;
		}

		/// <summary>
		/// Zero stands for unset, so a bound of exactly zero cannot be requested. Only list queries
		/// with tr 12 or 1 use this field.
		/// </summary>
		int totalBalanceMinimum;
		public int ab()
		{
			int result = totalBalanceMinimum;
			return (result);
		}

		public void b(int value)
		{
			totalBalanceMinimum = value;
		}

		int totalBalanceMaximum;
		public int o()
		{
			int result = totalBalanceMaximum;
			return (result);
		}

		public void j(int value)
		{
			totalBalanceMaximum = value;
		}

		nsoftware.core.j2cs.ibq31t fromTxnDate;
		public nsoftware.core.j2cs.ibq31t r()
		{
			nsoftware.core.j2cs.ibq31t result = fromTxnDate;
			return (result);
		}

		public void i(nsoftware.core.j2cs.ibq31t value)
		{
			fromTxnDate = formatDate(value);
		}

		nsoftware.core.j2cs.ibq31t toTxnDate;
		public nsoftware.core.j2cs.ibq31t m()
		{
			nsoftware.core.j2cs.ibq31t result = toTxnDate;
			return (result);
		}

		public void c(nsoftware.core.j2cs.ibq31t value)
		{
			toTxnDate = formatDate(value);
		}

		/// <summary>
		/// When this equals refNumberTo, transactionFilter sends an exact RefNumber match instead
		/// of a range or any other filters.
		/// </summary>
		nsoftware.core.j2cs.ibq31t refNumberFrom;
		public nsoftware.core.j2cs.ibq31t ag()
		{
			nsoftware.core.j2cs.ibq31t result = refNumberFrom;
			return (result);
		}

		public void s(nsoftware.core.j2cs.ibq31t value)
		{
			refNumberFrom = value;
		}

		nsoftware.core.j2cs.ibq31t refNumberTo;
		public nsoftware.core.j2cs.ibq31t s()
		{
			nsoftware.core.j2cs.ibq31t result = refNumberTo;
			return (result);
		}

		public void r(nsoftware.core.j2cs.ibq31t value)
		{
			refNumberTo = value;
		}

		nsoftware.core.j2cs.ibq31t refNumberContains;
		public nsoftware.core.j2cs.ibq31t q()
		{
			nsoftware.core.j2cs.ibq31t result = refNumberContains;
			return (result);
		}

		public void n(nsoftware.core.j2cs.ibq31t value)
		{
			refNumberContains = value;
		}

		nsoftware.core.j2cs.ibq31t refNumberStartsWith;
		public nsoftware.core.j2cs.ibq31t v()
		{
			nsoftware.core.j2cs.ibq31t result = refNumberStartsWith;
			return (result);
		}

		public void o(nsoftware.core.j2cs.ibq31t value)
		{
			refNumberStartsWith = value;
		}

		nsoftware.core.j2cs.ibq31t refNumberEndsWith;
		public nsoftware.core.j2cs.ibq31t ac()
		{
			nsoftware.core.j2cs.ibq31t result = refNumberEndsWith;
			return (result);
		}

		public void q(nsoftware.core.j2cs.ibq31t value)
		{
			refNumberEndsWith = value;
		}

		nsoftware.core.j2cs.ibq31t entityName;
		public nsoftware.core.j2cs.ibq31t ai()
		{
			nsoftware.core.j2cs.ibq31t result = entityName;
			return (result);
		}

		public void g(nsoftware.core.j2cs.ibq31t value)
		{
			entityName = value;
		}

		nsoftware.core.j2cs.ibq31t accountName;
		public nsoftware.core.j2cs.ibq31t x()
		{
			nsoftware.core.j2cs.ibq31t result = accountName;
			return (result);
		}

		public void f(nsoftware.core.j2cs.ibq31t value)
		{
			accountName = value;
		}

		int paidStatus;
		public int p()
		{
			int result = paidStatus;
			return (result);
		}

		/// <summary>
		/// Accepts 0 to 3, but only 2 (PaidOnly) and 3 (NotPaidOnly) produce output, and only for
		/// tr 4 or 3. Values 0 and 1 send no PaidStatus element.
		/// </summary>
		public void k(int value)
		{
			if (value < 0 || value > 3) {
				throw new ibq31ej(104, nsoftware.core.j2cs.ibq31t.a("Illegal value for PaidStatus"));
			}
			paidStatus = value;
		}

		/// <summary>
		/// Supplies the entity name for tr codes with no fixed mapping; for example, tr 100 with
		/// "Foo" here gives the request element "FooQueryRq".
		/// </summary>
		nsoftware.core.j2cs.ibq31t otherEntityName;
		public nsoftware.core.j2cs.ibq31t z()
		{
			nsoftware.core.j2cs.ibq31t result = otherEntityName;
			return (result);
		}

		public void j(nsoftware.core.j2cs.ibq31t value)
		{
			otherEntityName = value;
		}

		public int al()
		{
			int result = itemType;
			return (result);
		}

		/// <summary>
		/// Range 0 to 8 matches the subtype cases in entityTypeName; out-of-range values throw 104
		/// and keep the previous type.
		/// </summary>
		public void g(int value)
		{
			if (value < 0 || value > 8) {
				throw new ibq31ej(104, nsoftware.core.j2cs.ibq31t.a("Illegal value for ItemType."));
			}
			itemType = value;
		}

		/// <summary>
		/// Receives parser.ut after a search: one ID string per record whose TxnID or ListID text
		/// was seen, in document order.
		/// </summary>
		protected internal nsoftware.core.j2cs.ibq31b uo;
		public nsoftware.core.j2cs.ibq31t c(int index)
		{
			if (up == null) {
				throw new ibq31ej(302, nsoftware.core.j2cs.ibq31t.a("Array index out of bounds."));
			}
			// Indexes uo, with the bound taken from uo.c(); a negative or too-large index throws
			// error 302.
			if (index < 0 || index >= uo.c()) {
				throw new ibq31ej(302, nsoftware.core.j2cs.ibq31t.a("Array index out of bounds."));
			}
			nsoftware.core.j2cs.ibq31t result = (nsoftware.core.j2cs.ibq31t) uo.b(index);
			return (result);
		}

		/// <summary>
		/// Receives parser.us after a search: one reconstructed XML fragment per record element
		/// matched in the response.
		/// </summary>
		protected internal nsoftware.core.j2cs.ibq31b up;
		public nsoftware.core.j2cs.ibq31t d(int index)
		{
			if (up == null) {
				throw new ibq31ej(302, nsoftware.core.j2cs.ibq31t.a("Array index out of bounds."));
			}
			if (index < 0 || index >= up.c()) {
				throw new ibq31ej(302, nsoftware.core.j2cs.ibq31t.a("Array index out of bounds."));
			}
			nsoftware.core.j2cs.ibq31t result = (nsoftware.core.j2cs.ibq31t) up.b(index);
			return (result);
		}

		/// <summary>
		/// Counts captured records in up, returning 0 before any search has assigned it.
		/// </summary>
		public int t()
		{
			int result;
			if (up == null) {
				result = 0;
			}
			else {
				result = up.c();
			}
			return (result);
		}

		/// <summary>
		/// Uses a new ibq31a2 on each call: b(value) loads the input, and a() supplies the stored
		/// result.
		/// </summary>
		private nsoftware.core.j2cs.ibq31t formatDate(nsoftware.core.j2cs.ibq31t value)
		{
			ibq31a2 formatter = new ibq31a2();
			formatter.b(value);
			nsoftware.core.j2cs.ibq31t result = formatter.a();
			return (result);
		}

		public void ad()
		{
			if (tr == 0) {
				throw new ibq31ej(201, nsoftware.core.j2cs.ibq31t.a("QueryType must be specified prior to search."));
			}
			nsoftware.core.j2cs.ibq31t request;
			nsoftware.core.j2cs.ibq31t response;

			request = be();
			// For example, tr 4 opens "<InvoiceQueryRq>", because requestElement appends "QueryRq"
			// to "Invoice".
			request = nsoftware.core.j2cs.ibq31t.a(request, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<"), requestElement()), nsoftware.core.j2cs.ibq31t.a(">")));
			// 15 is tested first and only here. am() excludes it explicitly, and codes such as 19
			// that match none of the three tests send an empty query body.
			if (tr == 15) {
				request = nsoftware.core.j2cs.ibq31t.a(request, timeTrackingFilter());
			}
			else if (ae()) {
				request = nsoftware.core.j2cs.ibq31t.a(request, listFilter());
			}
			else if (am()) {
				request = nsoftware.core.j2cs.ibq31t.a(request, transactionFilter());
			}
			// OwnerID is appended after the filter but inside the request element, and only when
			// aq("2.0") is true, bi() is false, and tr is not 15, 100 or 101.
			if (aq(nsoftware.core.j2cs.ibq31t.a("2.0")) == true && bi() == false && tr != 15 && tr != 100 && tr != 101) {
				request = nsoftware.core.j2cs.ibq31t.a(request, nsoftware.core.j2cs.ibq31t.a("<OwnerID>0</OwnerID>"));
			}
			// The closing tag comes from the same requestElement() call as the opening tag, so
			// both tags carry the same name.
			request = nsoftware.core.j2cs.ibq31t.a(request, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("</"), requestElement()), nsoftware.core.j2cs.ibq31t.a(">")));
			request = nsoftware.core.j2cs.ibq31t.a(request, bl());
			// am(...) receives a progress text before parsing. parseResponse throws for any status
			// above 1, so uo and up are replaced only on success.
			response = @as(request);
			am(nsoftware.core.j2cs.ibq31t.a("Parsing XML Response."));
			parseResponse(response);
		}

		/// <summary>
		/// Public entry to the same reset as af(), with the same exclusions for itemType,
		/// includeLinkedTxns and results.
		/// </summary>
		public void aq()
		{
			af();
		}

		/// <summary>
		/// Intercepts the name whose e() result equals "includelinkedtxns". The flag is set when
		/// value passes e("true"), e("Yes") or c("1"), and is cleared for anything else. Every
		/// other name goes to the base class.
		/// </summary>
		public override void c(nsoftware.core.j2cs.ibq31t name, nsoftware.core.j2cs.ibq31t value)
		{
			if (name.e().Equals("includelinkedtxns") == true) {
				if (value.e("true") == true || value.e("Yes") == true || value.c("1") == true) {
					includeLinkedTxns = true;
				}
				else {
					includeLinkedTxns = false;
				}
			}
			else {
				base.c(name, value);
			}
		}

		/// <summary>
		/// Maps tr to a fixed record name. tr 18 branches again on itemType, and unlisted codes
		/// such as 100 and 101 return otherEntityName. For example, tr 18 with itemType 2 gives
		/// "ItemInventory".
		/// </summary>
		private nsoftware.core.j2cs.ibq31t entityTypeName()
		{
			nsoftware.core.j2cs.ibq31t name;
			switch (tr) {
				case 12:
					name = nsoftware.core.j2cs.ibq31t.a("Customer");
					break;
				case 1:
					name = nsoftware.core.j2cs.ibq31t.a("Vendor");
					break;
				case 2:
					name = nsoftware.core.j2cs.ibq31t.a("Employee");
					break;
				case 3:
					name = nsoftware.core.j2cs.ibq31t.a("Bill");
					break;
				case 4:
					name = nsoftware.core.j2cs.ibq31t.a("Invoice");
					break;
				case 7:
					name = nsoftware.core.j2cs.ibq31t.a("SalesReceipt");
					break;
				case 8:
					name = nsoftware.core.j2cs.ibq31t.a("PurchaseOrder");
					break;
				case 5:
					name = nsoftware.core.j2cs.ibq31t.a("CreditMemo");
					break;
				case 6:
					name = nsoftware.core.j2cs.ibq31t.a("VendorCredit");
					break;
				case 9:
					name = nsoftware.core.j2cs.ibq31t.a("Check");
					break;
				case 10:
					name = nsoftware.core.j2cs.ibq31t.a("CreditCardCredit");
					break;
				case 11:
					name = nsoftware.core.j2cs.ibq31t.a("CreditCardCharge");
					break;
				case 13:
					name = nsoftware.core.j2cs.ibq31t.a("Estimate");
					break;
				case 14:
					name = nsoftware.core.j2cs.ibq31t.a("SalesOrder");
					break;
				case 15:
					name = nsoftware.core.j2cs.ibq31t.a("TimeTracking");
					break;
				case 16:
					name = nsoftware.core.j2cs.ibq31t.a("ReceivePayment");
					break;
				case 17:
					name = nsoftware.core.j2cs.ibq31t.a("JournalEntry");
					break;
				case 19:
					name = nsoftware.core.j2cs.ibq31t.a("Account");
					break;
				case 18:
					switch (itemType) {
						case 0:
							name = nsoftware.core.j2cs.ibq31t.a("Item");
							break;
						case 1:
							name = nsoftware.core.j2cs.ibq31t.a("ItemService");
							break;
						case 2:
							name = nsoftware.core.j2cs.ibq31t.a("ItemInventory");
							break;
						case 3:
							name = nsoftware.core.j2cs.ibq31t.a("ItemNonInventory");
							break;
						case 4:
							name = nsoftware.core.j2cs.ibq31t.a("ItemPayment");
							break;
						case 5:
							name = nsoftware.core.j2cs.ibq31t.a("ItemDiscount");
							break;
						case 6:
							name = nsoftware.core.j2cs.ibq31t.a("ItemSalesTax");
							break;
						case 7:
							name = nsoftware.core.j2cs.ibq31t.a("ItemSubtotal");
							break;
						case 8:
							name = nsoftware.core.j2cs.ibq31t.a("ItemOtherCharge");
							break;
						default:
							name = otherEntityName;
							break;
					}
					break;
				default:
					name = otherEntityName;
					break;
			}
			return (name);
		}

		/// <summary>
		/// For tr 18 the pattern "Item*Ret" is used whatever itemType is; ResultParser.f treats
		/// that pattern specially. Other codes append "Ret", so tr 12 gives "CustomerRet".
		/// </summary>
		private nsoftware.core.j2cs.ibq31t responseElement()
		{
			nsoftware.core.j2cs.ibq31t name;
			if (tr == 18) {
				name = nsoftware.core.j2cs.ibq31t.a("Item*Ret");
			}
			else {
				name = nsoftware.core.j2cs.ibq31t.a(entityTypeName(), nsoftware.core.j2cs.ibq31t.a("Ret"));
			}
			return (name);
		}

		/// <summary>
		/// For example, tr 16 gives "ReceivePaymentQueryRq".
		/// </summary>
		private nsoftware.core.j2cs.ibq31t requestElement()
		{
			nsoftware.core.j2cs.ibq31t name = nsoftware.core.j2cs.ibq31t.a(entityTypeName(), nsoftware.core.j2cs.ibq31t.a("QueryRq"));
			return (name);
		}

		/// <summary>
		/// True for tr 12, 1, 2, 101 and 18; these get listFilter() in ad().
		/// </summary>
		internal bool ae()
		{
			bool result = tr == 12 || tr == 1 || tr == 2 || tr == 101 || tr == 18;
			return (result);
		}

		/// <summary>
		/// True for 3 through 11, 100, and 13 through 17 except 15. So 12, 15, 18, 19 and 101 are
		/// false, and 15 goes to timeTrackingFilter instead.
		/// </summary>
		internal bool am()
		{
			bool result = ((tr > 2 && tr < 12) || tr == 100 || (tr >= 13 && tr <= 17)) && tr != 15;
			return (result);
		}

		/// <summary>
		/// Uses a new ibq31ab per call: e(int) loads the amount, and e() supplies the text written
		/// into the TotalBalanceFilter.
		/// </summary>
		private nsoftware.core.j2cs.ibq31t formatAmount(int amount)
		{
			ibq31ab formatter = new ibq31ab();
			formatter.e(amount);
			nsoftware.core.j2cs.ibq31t result = formatter.e();
			return (result);
		}

		/// <summary>
		/// Adds the ModifiedDateRangeFilter wrapper only when at least one bound passes its c("")
		/// test as false, and writes each bound on its own. With neither bound set, it returns the
		/// initial empty value. listFilter writes the same bounds without this wrapper.
		/// </summary>
		private nsoftware.core.j2cs.ibq31t modifiedDateFilter()
		{
			nsoftware.core.j2cs.ibq31t xml = nsoftware.core.j2cs.ibq31t.a("");
			if (fromModifiedDate.c("") == false || toModifiedDate.c("") == false) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<ModifiedDateRangeFilter>"));
				if (fromModifiedDate.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<FromModifiedDate>"), fromModifiedDate), nsoftware.core.j2cs.ibq31t.a("</FromModifiedDate>")));
				}
				if (toModifiedDate.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<ToModifiedDate>"), toModifiedDate), nsoftware.core.j2cs.ibq31t.a("</ToModifiedDate>")));
				}
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("</ModifiedDateRangeFilter>"));
			}
			nsoftware.core.j2cs.ibq31t result = xml;
			return (result);
		}

		/// <summary>
		/// Follows the same rules as modifiedDateFilter, applied to the transaction date bounds and
		/// the TxnDateRangeFilter wrapper.
		/// </summary>
		private nsoftware.core.j2cs.ibq31t txnDateFilter()
		{
			nsoftware.core.j2cs.ibq31t xml = nsoftware.core.j2cs.ibq31t.a("");
			if (fromTxnDate.c("") == false || toTxnDate.c("") == false) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<TxnDateRangeFilter>"));
				if (fromTxnDate.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<FromTxnDate>"), fromTxnDate), nsoftware.core.j2cs.ibq31t.a("</FromTxnDate>")));
				}
				if (toTxnDate.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<ToTxnDate>"), toTxnDate), nsoftware.core.j2cs.ibq31t.a("</ToTxnDate>")));
				}
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("</TxnDateRangeFilter>"));
			}
			nsoftware.core.j2cs.ibq31t result = xml;
			return (result);
		}

		/// <summary>
		/// Writes MaxReturned, the modified-date range, the transaction-date range, and then the
		/// entity filter, in that order; only the entity name passes through ibq31af.b.
		/// </summary>
		private nsoftware.core.j2cs.ibq31t timeTrackingFilter()
		{
			nsoftware.core.j2cs.ibq31t xml = nsoftware.core.j2cs.ibq31t.a("");
			if (maxReturned != 0) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(System.String.Concat("<MaxReturned>", maxReturned, "</MaxReturned>")));
			}
			xml = nsoftware.core.j2cs.ibq31t.a(xml, modifiedDateFilter());
			xml = nsoftware.core.j2cs.ibq31t.a(xml, txnDateFilter());
			if (entityName.c("") == false) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<TimeTrackingEntityFilter><FullName>"), ibq31af.b(entityName)), nsoftware.core.j2cs.ibq31t.a("</FullName></TimeTrackingEntityFilter>")));
			}
			nsoftware.core.j2cs.ibq31t result = xml;
			return (result);
		}

		/// <summary>
		/// Writes MaxReturned, ActiveStatus, loose modified-date bounds, one name filter and, for
		/// tr 12 or 1 only, a balance filter.
		/// </summary>
		private nsoftware.core.j2cs.ibq31t listFilter()
		{
			nsoftware.core.j2cs.ibq31t xml = nsoftware.core.j2cs.ibq31t.a("");
			if (maxReturned != 0) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(System.String.Concat("<MaxReturned>", maxReturned, "</MaxReturned>")));
			}
			if (activeStatus == 1) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<ActiveStatus>ActiveOnly</ActiveStatus>"));
			}
			if (activeStatus == 2) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<ActiveStatus>InactiveOnly</ActiveStatus>"));
			}
			if (activeStatus == 3) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<ActiveStatus>All</ActiveStatus>"));
			}
			if (fromModifiedDate.c("") == false) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<FromModifiedDate>"), fromModifiedDate), nsoftware.core.j2cs.ibq31t.a("</FromModifiedDate>")));
			}
			if (toModifiedDate.c("") == false) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<ToModifiedDate>"), toModifiedDate), nsoftware.core.j2cs.ibq31t.a("</ToModifiedDate>")));
			}
			// Only one name filter is emitted, in this order of precedence: Contains, then
			// StartsWith, then EndsWith, then the range. With nameContains and nameStartsWith both
			// set, only Contains is sent.
			if (nameContains.c("") == false) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<NameFilter><MatchCriterion>Contains</MatchCriterion><Name>"), ibq31af.b(nameContains)), nsoftware.core.j2cs.ibq31t.a("</Name></NameFilter>")));
			}
			else if (nameStartsWith.c("") == false) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<NameFilter><MatchCriterion>StartsWith</MatchCriterion><Name>"), ibq31af.b(nameStartsWith)), nsoftware.core.j2cs.ibq31t.a("</Name></NameFilter>")));
			}
			else if (nameEndsWith.c("") == false) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<NameFilter><MatchCriterion>EndsWith</MatchCriterion><Name>"), ibq31af.b(nameEndsWith)), nsoftware.core.j2cs.ibq31t.a("</Name></NameFilter>")));
			}
			else if (nameRangeFrom.c("") == false || nameRangeTo.c("") == false) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<NameRangeFilter>"));
				if (nameRangeFrom.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<FromName>"), ibq31af.b(nameRangeFrom)), nsoftware.core.j2cs.ibq31t.a("</FromName>")));
				}
				if (nameRangeTo.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<ToName>"), ibq31af.b(nameRangeTo)), nsoftware.core.j2cs.ibq31t.a("</ToName>")));
				}
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("</NameRangeFilter>"));
			}
			// Both bounds nonzero throws error 501 before anything is written for the balance. For
			// example, a minimum of 100 alone emits the GreaterThanEqual operator with the amount
			// formatted by formatAmount.
			if (tr == 12 || tr == 1) {
				if (totalBalanceMinimum != 0 && totalBalanceMaximum != 0) {
					throw new ibq31ej(501, nsoftware.core.j2cs.ibq31t.a("Only one of TotalBalanceMinimum and TotalBalanceMaximum may be specified"));
				}
				if (totalBalanceMinimum != 0) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<TotalBalanceFilter><Operator>GreaterThanEqual</Operator><Amount>"), formatAmount(totalBalanceMinimum)), nsoftware.core.j2cs.ibq31t.a("</Amount></TotalBalanceFilter>")));
				}
				if (totalBalanceMaximum != 0) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<TotalBalanceFilter><Operator>LessThanEqual</Operator><Amount>"), formatAmount(totalBalanceMaximum)), nsoftware.core.j2cs.ibq31t.a("</Amount></TotalBalanceFilter>")));
				}
			}
			nsoftware.core.j2cs.ibq31t result = xml;
			return (result);
		}

		/// <summary>
		/// The exact-reference case replaces every other filter. The IncludeLineItems and
		/// IncludeLinkedTxns elements further down are added in both cases.
		/// </summary>
		private nsoftware.core.j2cs.ibq31t transactionFilter()
		{
			nsoftware.core.j2cs.ibq31t xml = nsoftware.core.j2cs.ibq31t.a("");
			// For example, a From value and a To value both "1001" give only
			// <RefNumber>1001</RefNumber>, which drops MaxReturned, dates, entity, account and
			// paid-status filters. If From is "1001" and To is empty, the range branch below runs
			// instead.
			if (refNumberFrom.c("") == false && refNumberFrom.c(nsoftware.core.j2cs.ibq31t.a(refNumberTo)) == true) {
				xml = nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<RefNumber>"), ibq31af.b(refNumberFrom)), nsoftware.core.j2cs.ibq31t.a("</RefNumber>"));
			}
			else {
				if (maxReturned != 0) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(System.String.Concat("<MaxReturned>", maxReturned, "</MaxReturned>")));
				}
				xml = nsoftware.core.j2cs.ibq31t.a(xml, modifiedDateFilter());
				xml = nsoftware.core.j2cs.ibq31t.a(xml, txnDateFilter());
				if (entityName.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<EntityFilter><FullName>"), ibq31af.b(entityName)), nsoftware.core.j2cs.ibq31t.a("</FullName></EntityFilter>")));
				}
				if (accountName.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<AccountFilter><FullName>"), ibq31af.b(accountName)), nsoftware.core.j2cs.ibq31t.a("</FullName></AccountFilter>")));
				}
				// Follows the same precedence as the name filters: Contains, then StartsWith, then
				// EndsWith, then the FromRefNumber/ToRefNumber range.
				if (refNumberContains.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<RefNumberFilter><MatchCriterion>Contains</MatchCriterion><RefNumber>"), ibq31af.b(refNumberContains)), nsoftware.core.j2cs.ibq31t.a("</RefNumber></RefNumberFilter>")));
				}
				else if (refNumberStartsWith.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<RefNumberFilter><MatchCriterion>StartsWith</MatchCriterion><RefNumber>"), ibq31af.b(refNumberStartsWith)), nsoftware.core.j2cs.ibq31t.a("</RefNumber></RefNumberFilter>")));
				}
				else if (refNumberEndsWith.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<RefNumberFilter><MatchCriterion>EndsWith</MatchCriterion><RefNumber>"), ibq31af.b(refNumberEndsWith)), nsoftware.core.j2cs.ibq31t.a("</RefNumber></RefNumberFilter>")));
				}
				else if (refNumberFrom.c("") == false || refNumberTo.c("") == false) {
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<RefNumberRangeFilter>"));
					if (refNumberFrom.c("") == false) {
						xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<FromRefNumber>"), ibq31af.b(refNumberFrom)), nsoftware.core.j2cs.ibq31t.a("</FromRefNumber>")));
					}
					if (refNumberTo.c("") == false) {
						xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<ToRefNumber>"), ibq31af.b(refNumberTo)), nsoftware.core.j2cs.ibq31t.a("</ToRefNumber>")));
					}
					xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("</RefNumberRangeFilter>"));
				}
				// Paid status is written only for tr 4 and 3, and only when the exact-reference
				// branch was not taken.
				if (tr == 4 || tr == 3) {
					if (paidStatus == 2) {
						xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<PaidStatus>PaidOnly</PaidStatus>"));
					}
					if (paidStatus == 3) {
						xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<PaidStatus>NotPaidOnly</PaidStatus>"));
					}
				}
			}
			// Depends only on bi(), so line items are requested even for an exact RefNumber query.
			if (bi() == false) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<IncludeLineItems>true</IncludeLineItems>"));
			}
			if (includeLinkedTxns == true) {
				xml = nsoftware.core.j2cs.ibq31t.a(xml, nsoftware.core.j2cs.ibq31t.a("<IncludeLinkedTxns>true</IncludeLinkedTxns>"));
			}
			nsoftware.core.j2cs.ibq31t result = xml;
			return (result);
		}

		/// <summary>
		/// Uses a fresh ResultParser per search, with the signon check set from bi(). If b()
		/// throws, the previous uo and up stay in place.
		/// </summary>
		private void parseResponse(nsoftware.core.j2cs.ibq31t response)
		{
			ibq31dp.ResultParser parser = new ibq31dp.ResultParser();
			parser.a(bi());
			int status = parser.b(response, responseElement());
			// Status 1 is not an error here. Because ResultParser streams only on status 0, uo and
			// up then become the parser's new, empty lists and t() returns 0.
			if (status > 1) {
				throw a(status, parser.uq, 4);
			}
			uo = parser.ut;
			up = parser.us;
		}

		/// <summary>
		/// Implements IXmlEvents as a small state machine. It is in one of two modes: waiting for a
		/// record element, or capturing inside one. The explicit interface members forward to the
		/// public methods, and the empty handlers ignore every other event.
		/// </summary>
		internal class ResultParser : IXmlEvents
		{
			/// <summary>
			/// Holds the statusMessage text, passed through ibq31af.c, whenever readStatus finds a
			/// nonzero code; parseResponse passes it on when status exceeds 1.
			/// </summary>
			public nsoftware.core.j2cs.ibq31t uq;
			nsoftware.core.j2cs.ibq31t source;
			nsoftware.core.j2cs.ibq31t recordElement;
			/// <summary>
			/// awaitingRecord and capturing are never both true after b() starts. awaitingId is
			/// true from a record's start until its first TxnID or ListID tag. readingId is true
			/// from that tag until the next text event.
			/// </summary>
			bool awaitingRecord = false;
			bool capturing = false;
			bool awaitingId = false;
			bool readingId = false;
			bool checkSignon = false;
			/// <summary>
			/// These bytes are written around element names as '&lt;', '&gt;' and '/' when records
			/// are rebuilt in buffer.
			/// </summary>
			byte lessThan = 60;
			byte greaterThan = 62;
			byte slash = 47;
			ibq31d9 buffer;
			ibq31dt pendingError;
			public void a(bool value)
			{
				checkSignon = value;
			}

			/// <summary>
			/// us collects record fragments and ut collects IDs, each in the order records close
			/// and IDs are read.
			/// </summary>
			public nsoftware.core.j2cs.ibq31b us = new nsoftware.core.j2cs.ibq31b();
			public nsoftware.core.j2cs.ibq31b ut = new nsoftware.core.j2cs.ibq31b();

			public ResultParser()
			{
			}

			/// <summary>
			/// Compares an element name with recordElement. For the wildcard "Item*Ret", the name
			/// is not compared literally; instead it matches when both g("Item") and b("Ret") hold.
			/// </summary>
			public bool f(nsoftware.core.j2cs.ibq31t elementName)
			{
				bool matches;
				if (recordElement.c(nsoftware.core.j2cs.ibq31t.a(elementName)) == true) {
					matches = true;
				}
				else if (recordElement.c("Item*Ret") == true) {
					matches = elementName.g("Item") == true && elementName.b("Ret") == true;
				}
				else {
					matches = false;
				}
				return (matches);
			}

			/// <summary>
			/// When waiting, only a matching element starts a new buffer and capture. Elements
			/// outside any record, including the response wrapper, are skipped. While capturing,
			/// every start tag is copied by name only, so attributes and isEmpty are not kept in
			/// the fragment.
			/// </summary>
			public void a(nsoftware.core.j2cs.ibq31t ns, nsoftware.core.j2cs.ibq31t elementName, nsoftware.core.j2cs.ibq31t qualifiedName, bool isEmpty)
			{
				if (awaitingRecord == true) {
					if (f(elementName) == true) {
						buffer = new ibq31d9();
						awaitingRecord = false;
						capturing = true;
						awaitingId = true;
						readingId = false;
						buffer.a(new byte[] {lessThan});
						buffer.e(elementName.f());
						buffer.a(greaterThan);
					}
				}
				else if (capturing == true) {
					// Only the first TxnID or ListID inside a record arms ID reading, because
					// awaitingId is cleared here; nested IDs in later child elements are not
					// collected.
					if (awaitingId == true && elementName != null) {
						if (elementName.c("TxnID") == true || elementName.c("ListID") == true) {
							awaitingId = false;
							readingId = true;
						}
					}
					buffer.a(lessThan);
					buffer.e(elementName.f());
					buffer.a(greaterThan);
				}
			}

			void IXmlEvents.b(nsoftware.core.j2cs.ibq31t A_0, nsoftware.core.j2cs.ibq31t A_1, nsoftware.core.j2cs.ibq31t A_2, bool A_3)
			{
				a(A_0, A_1, A_2, A_3);
			}

			/// <summary>
			/// While capturing, text is appended to the fragment. The first text after an armed ID
			/// tag also becomes one ut entry through ibq31b2.b, and readingId is then cleared so
			/// later text chunks are not added.
			/// </summary>
			public void a(byte[] text)
			{
				if (capturing == true) {
					buffer.e(text);
				}
				if (readingId == true) {
					ut.d(ibq31b2.b(text));
					readingId = false;
				}
			}

			public void b(nsoftware.core.j2cs.ibq31t A_0)
			{
			}

			void IXmlEvents.a(nsoftware.core.j2cs.ibq31t A_0)
			{
				b(A_0);
			}

			/// <summary>
			/// Every end tag inside a record is written as "&lt;/name&gt;". Reaching the record's
			/// own end tag stores the fragment in us and returns to waiting, so records that follow
			/// each other are captured separately.
			/// </summary>
			public void b(nsoftware.core.j2cs.ibq31t ns, nsoftware.core.j2cs.ibq31t elementName, nsoftware.core.j2cs.ibq31t qualifiedName, bool isEmpty)
			{
				if (capturing == true) {
					buffer.a(lessThan);
					buffer.a(slash);
					buffer.e(elementName.f());
					buffer.a(greaterThan);
					if (f(elementName) == true) {
						// readingId still set here means an ID tag opened but no text arrived.
						// Error 901 is held in pendingError rather than thrown, and the fragment
						// is still stored.
						if (readingId == true) {
							pendingError = new ibq31ej(901, nsoftware.core.j2cs.ibq31t.a("Internal Error: Failed to find ID."));
						}
						us.d(buffer.c());
						awaitingRecord = true;
						capturing = false;
					}
				}
			}

			void IXmlEvents.a(nsoftware.core.j2cs.ibq31t A_0, nsoftware.core.j2cs.ibq31t A_1, nsoftware.core.j2cs.ibq31t A_2, bool A_3)
			{
				b(A_0, A_1, A_2, A_3);
			}

			public void e(nsoftware.core.j2cs.ibq31t A_0)
			{
			}

			void IXmlEvents.b(nsoftware.core.j2cs.ibq31t A_0)
			{
				e(A_0);
			}

			public void a(int A_0, nsoftware.core.j2cs.ibq31t A_1)
			{
			}

			public void a(nsoftware.core.j2cs.ibq31t A_0, nsoftware.core.j2cs.ibq31t[] A_1)
			{
			}

			public void c(nsoftware.core.j2cs.ibq31t A_0)
			{
			}

			public void d(nsoftware.core.j2cs.ibq31t A_0)
			{
			}

			public void a(nsoftware.core.j2cs.ibq31t A_0)
			{
			}

			void IXmlEvents.e(nsoftware.core.j2cs.ibq31t A_0)
			{
				a(A_0);
			}

			public void c(nsoftware.core.j2cs.ibq31t A_0, nsoftware.core.j2cs.ibq31t A_1)
			{
			}

			void IXmlEvents.a(nsoftware.core.j2cs.ibq31t A_0, nsoftware.core.j2cs.ibq31t A_1)
			{
				c(A_0, A_1);
			}

			public void d(nsoftware.core.j2cs.ibq31t A_0, nsoftware.core.j2cs.ibq31t A_1)
			{
			}

			void IXmlEvents.b(nsoftware.core.j2cs.ibq31t A_0, nsoftware.core.j2cs.ibq31t A_1)
			{
				d(A_0, A_1);
			}

			/// <summary>
			/// Turns a -1 search result into an exception, so each failed lookup in readStatus ends
			/// up in the 901 handler in b().
			/// </summary>
			public int a(int index)
			{
				if (index == -1) {
					throw new System.Exception("Failure to parse string.");
				}
				int result = index;
				return (result);
			}

			/// <summary>
			/// Finds the section, then "QueryRs" after it, then the quoted statusCode. The 12 skips
			/// the text statusCode=" itself and the 15 skips statusMessage=". For example,
			/// statusCode="1" yields "1", which Int32.Parse turns into 1. A "0" code returns 0
			/// without reading the message.
			/// </summary>
			private int readStatus(nsoftware.core.j2cs.ibq31t text, nsoftware.core.j2cs.ibq31t section)
			{
				nsoftware.core.j2cs.ibq31t statusText;
				int status = 0;
				int sectionStart;
				int responseStart;
				int codeStart;
				int codeEnd;
				sectionStart = a(text.f(nsoftware.core.j2cs.ibq31t.a(section)));
				responseStart = a(text.a("QueryRs", sectionStart));
				codeStart = a(text.a("statusCode=\"", responseStart)) + 12;
				codeEnd = a(text.a("\"", codeStart));
				statusText = nsoftware.core.j2cs.ibq31t.a(text.a(codeStart, codeEnd));
				if (statusText.c("0") == false) {
					status = System.Int32.Parse(nsoftware.core.j2cs.ibq31t.a(statusText));
					int messageStart;
					int messageEnd;
					messageStart = a(text.f("statusMessage=\"")) + 15;
					messageEnd = a(text.a("\"", messageStart));
					uq = ibq31af.c(nsoftware.core.j2cs.ibq31t.a(text.a(messageStart, messageEnd)));
				}
				int result = status;
				return (result);
			}

			/// <summary>
			/// Resets mode and record name, reads the status from a head of the response, and then
			/// streams the full response only if that status is 0.
			/// </summary>
			public int b(nsoftware.core.j2cs.ibq31t response, nsoftware.core.j2cs.ibq31t recordName)
			{
				int status = 0;
				nsoftware.core.j2cs.ibq31t head;
				try {
					source = response;
					recordElement = recordName;
					awaitingRecord = true;
					capturing = false;
					// When d() exceeds 1000, head is built from a(0, 1000); otherwise the whole
					// response is used. Only head is searched for status codes.
					if (response.d() > 1000) {
						head = new nsoftware.core.j2cs.ibq31t(response.a(0, 1000));
					}
					else {
						head = response;
					}
					// When the signon check is on, a nonzero signon status wins, and the query
					// status is read only if the signon status is 0.
					if (checkSignon == true) {
						status = readStatus(head, nsoftware.core.j2cs.ibq31t.a("SignonMsgsRs"));
					}
					if (status == 0) {
						status = readStatus(head, nsoftware.core.j2cs.ibq31t.a(""));
					}
				}
				catch (System.Exception) {
					throw new ibq31ej(901, nsoftware.core.j2cs.ibq31t.a("XML Parser Error in Search."), nsoftware.core.j2cs.ibq31t.a(""));
				}
				// pendingError is cleared before the streaming pass. The ibq31ak parser gets this
				// object for both arguments, is configured with d(false) and e(true), and receives
				// the full response through h.
				if (status == 0) {
					pendingError = null;
					ibq31ak parser = new ibq31ak(this, this);
					parser.d(false);
					parser.e(true);
					parser.h(response);
					// A held ID error is thrown only after the whole document has been read. us
					// and ut are filled by then, but parseResponse never copies them to up and uo.
					if (pendingError != null) {
						throw pendingError;
					}
				}
				int result = status;
				return (result);
			}
		}

	}

}
