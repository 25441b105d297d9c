namespace nsoftware.IBizQB {
	using System;
	using System.Drawing.Design;
	using System.ComponentModel;
	using nsoftware.IBizQB;
	using nsoftware.core.j2cs;
	/// <summary>
	///  The Bill component is used to access QuickBooks (and compatible accounting software).
	///  Information in a QuickBooks company file is read and written through the component's properties and methods.
	/// </summary>
	/// <remarks>
	///  <p>Overview:</p>
	/// <p> The Bill component lets you use QuickBooks features in your application through a simple component model. It is important that you
	///  understand how QuickBooks works before using this component effectively.</p>
	/// <p> The Bill is a transaction object which represents money owed to a vendor. This transaction is used to record a do-now-pay-later transaction and to record the bill in accounts
	///  payable. </p>
	/// <p> You may inquire about a Bill item in the database by specifying its Id and calling <see cref="Bill.Get">Bill.Get</see>.</p>
	/// <p> After inquiring about a Bill in the database, the properties will then be populated with data. It is possible to update the database with new information by issuing
	///  the <see cref="Bill.Update">Bill.Update</see> method after changing the properties.  You may delete a transaction record from the database by calling <see cref="Bill.Delete">Bill.Delete</see>
	///  after you have inquired on it or set the appropriate properties. Alternatively you may remove a transaction by setting given properties and calling <see cref="Bill.Cancel">Bill.Cancel</see>. </p>
	/// <p> It is possible to add a new Bill record to the database by issuing the <see cref="Bill.Add">Bill.Add</see> method once changes have been made in the properties. </p>
	/// <p> QuickBooks locks the file to ensure consistency and it is only released when the component has closed its connection
	///  to QuickBooks. This may be done as soon as the last
	///  method is sent to the component by issuing <see cref="Bill.CloseQBConnection">Bill.CloseQBConnection</see>.</p>
	/// </remarks>
	[LicenseProviderAttribute(typeof(BillExtraValues))]
	[DefaultEvent("OnWarning")]
	public partial class Bill : System.ComponentModel.Component, nsoftware.core.ibq31c8 {	
		private License license;
		private OnErrorHandler onError;
		private OnStatusHandler onStatus;
		private OnWarningHandler onWarning;
		private ExpenseAccountNameIndexer _ExpenseAccountName;
		private ExpenseAccountIdIndexer _ExpenseAccountId;
		private ExpenseAmountIndexer _ExpenseAmount;
		private ExpenseClassNameIndexer _ExpenseClassName;
		private ExpenseClassIdIndexer _ExpenseClassId;
		private ExpenseCustomerNameIndexer _ExpenseCustomerName;
		private ExpenseCustomerIdIndexer _ExpenseCustomerId;
		private ExpenseMemoIndexer _ExpenseMemo;
		private ItemNameIndexer _ItemName;
		private ItemIdIndexer _ItemId;
		private ItemAmountIndexer _ItemAmount;
		private ItemClassNameIndexer _ItemClassName;
		private ItemClassIdIndexer _ItemClassId;
		private ItemCostIndexer _ItemCost;
		private ItemCustomerNameIndexer _ItemCustomerName;
		private ItemCustomerIdIndexer _ItemCustomerId;
		private ItemDescriptionIndexer _ItemDescription;
		private ItemGroupNameIndexer _ItemGroupName;
		private ItemGroupIdIndexer _ItemGroupId;
		private ItemQuantityIndexer _ItemQuantity;
		/// <summary>
		/// This is kept separate from GetHttpContext so that a failure to reach System.Web, for
		/// example outside a web host, can be caught by the caller's try block.
		/// </summary>
		private object GetHttpContextBase() {
			return System.Web.HttpContext.Current;
		}

		private object GetHttpContext() {
			// Any failure is treated as "no web request", so non-web hosts take the plain
			// licensing path.
			try { return GetHttpContextBase(); }  catch { return null; }
		}

		/// <summary>
		/// A request counts as local when its client address equals the first address that DNS
		/// returns for this host's name, or when it starts with 127.0.0. IPv6 loopback (::1)
		/// matches neither test.
		/// </summary>
		private bool FromLocalHostBase() {
			object context = GetHttpContext();
			if (context != null) {
				try {
					System.Web.HttpContext httpContext = (System.Web.HttpContext)context;
					// Only AddressList[0] is compared, so on a machine with several addresses, a
					// request arriving from one of the others is not treated as local.
					string localip = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
					if (httpContext.Request.UserHostAddress.Equals(localip)) return true;
					if (httpContext.Request.UserHostAddress.StartsWith("127.0.0.")) return true;
				} catch (System.Exception) { }
			}
			return false;
		}

		private bool FromLocalHost() {
			// This second guard also catches failures that happen outside the inner try, such as a
			// failure to load System.Web.
			try { return FromLocalHostBase(); } catch { return false; }
		}

		/// <summary>
		/// Creates a new Bill object.
		///
		/// </summary>
		public Bill() : this(null, null) {
		}

		/// <summary>
		/// Creates a new Bill object.
		///
		/// </summary>
		public Bill(System.ComponentModel.IContainer container) : this(container, null) {
		}

		/// <summary>
		/// Creates a new Bill object.
		///
		/// </summary>
		public Bill(string initstr) : this(null, initstr) {
		}

		/// <summary>
		/// Creates a new Bill object.
		///
		/// </summary>
		public Bill(System.ComponentModel.IContainer container, string initstr) {
			license = null;
			string initializationString = initstr;
			// Registering with the container comes first, so the container disposes this component
			// together with its other components.
			if (container != null) container.Add(this);
			// Every indexer wraps the same core object. That is why they must all be created after
			// it, inside the same try block.
			try {
				obj = new nsoftware.core.ibq31c7(this, this);
				ExpenseAccountName = new ExpenseAccountNameIndexer(obj); //property indexer  
				ExpenseAccountId = new ExpenseAccountIdIndexer(obj); //property indexer  
				ExpenseAmount = new ExpenseAmountIndexer(obj); //property indexer  
				ExpenseClassName = new ExpenseClassNameIndexer(obj); //property indexer  
				ExpenseClassId = new ExpenseClassIdIndexer(obj); //property indexer  
				ExpenseCustomerName = new ExpenseCustomerNameIndexer(obj); //property indexer  
				ExpenseCustomerId = new ExpenseCustomerIdIndexer(obj); //property indexer  
				ExpenseMemo = new ExpenseMemoIndexer(obj); //property indexer  
				ItemName = new ItemNameIndexer(obj); //property indexer  
				ItemId = new ItemIdIndexer(obj); //property indexer  
				ItemAmount = new ItemAmountIndexer(obj); //property indexer  
				ItemClassName = new ItemClassNameIndexer(obj); //property indexer  
				ItemClassId = new ItemClassIdIndexer(obj); //property indexer  
				ItemCost = new ItemCostIndexer(obj); //property indexer  
				ItemCustomerName = new ItemCustomerNameIndexer(obj); //property indexer  
				ItemCustomerId = new ItemCustomerIdIndexer(obj); //property indexer  
				ItemDescription = new ItemDescriptionIndexer(obj); //property indexer  
				ItemGroupName = new ItemGroupNameIndexer(obj); //property indexer  
				ItemGroupId = new ItemGroupIdIndexer(obj); //property indexer  
				ItemQuantity = new ItemQuantityIndexer(obj); //property indexer  
				// These calls set the header fields and connection settings to empty strings, and
				// the connection mode to 0, when the component is constructed.
				obj.a(ibq31t.a(""));
				obj.g(ibq31t.a(""));
				obj.ai(ibq31t.a(""));
				obj.ar(ibq31t.a(""));
				obj.ah(0);
				obj.f(ibq31t.a(""));
				obj.b(ibq31t.a(""));
				obj.c(ibq31t.a(""));
				obj.h(ibq31t.a(""));
				obj.d(ibq31t.a(""));
				obj.e(ibq31t.a(""));
			}
			catch (nsoftware.core.ibq31dt e) {
			}
			// A non-null initialization string replaces the LicenseManager check completely. An
			// empty string still takes this branch, because only null falls through to the else
			// branch.
			if (initializationString != null) {
				nsoftware.core.ibq31dy.a(72, typeof(Bill), initializationString);
			}
			else {
				// When a web request comes from the local machine, the constructor returns before
				// any license check, and license stays null.
				if (FromLocalHost()) return;
				// In a web request at runtime, validation runs under a substitute license context,
				// so the web host's own license context is never used for this check.
				if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) { //Distributed license Web Context
					LicenseContext old_context;
					// LicenseManager.CurrentContext is process-wide, so the swap and restore
					// happen while holding a lock on the LicenseManager type. Two components built
					// at the same time in different requests therefore cannot see each other's
					// substituted context.
					lock(typeof(LicenseManager)) { 
						// The previous context is saved before the swap so the finally block can
						// put it back whether validation succeeds or throws.
						old_context = LicenseManager.CurrentContext;
						try {
							LicenseManager.CurrentContext = new nsoftware.core.ibq31cy();
							// LockContext uses the static licenseManagerLock as its key.
							// UnlockContext in the finally block must pass that same object, or
							// the context stays locked for the rest of the process.
							LicenseManager.LockContext(licenseManagerLock); 						
							// The returned license is not stored on this path, so license stays
							// null and Dispose has nothing to release for components created
							// inside a web request.
							LicenseManager.Validate(typeof(Bill), this);
						}
					    catch (Exception) {
							int valError = 0;
							nsoftware.core.ibq31dy.a(72, typeof(Bill), ref valError);
						}
						finally {
							LicenseManager.UnlockContext(licenseManagerLock);
							LicenseManager.CurrentContext = old_context;
						}
					}
				}
				else license = LicenseManager.Validate(typeof(Bill), this);
			}
		}

		/// <param name="disposing">true if explicitly disposed</param>
		protected override void Dispose(bool disposing) {
			// The license is present only when the runtime LicenseManager path stored it, so the
			// null check is required. It is set to null afterwards so that a second Dispose does
			// not release it twice.
			if (license != null) {
				license.Dispose();
				license = null;
			}
			// Dispose is called on the core object whether or not disposing is true.
			obj.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		///  Bill Component for Quickbooks.
		/// </summary>
		/// <remarks>
		///  This property is shown in the designer; it always returns an empty string.
		/// </remarks>
		[Editor(typeof(AboutBillTypeEditor), typeof(UITypeEditor))]
		[ParenthesizePropertyName(true)]
		public string About { 
			// This always returns an empty string, and the setter ignores its value. The property
			// exists only so the designer can show the About editor.
			get {
				return "";
			}

			set { }
		}

		public delegate void OnErrorHandler(object sender, BillErrorEventArgs e);

		/// <summary>
		///  Information about errors during data delivery.
		/// </summary>
		/// <remarks>
		///  The OnError event is fired in case of exceptions in events or other
		///  asynchronous errors.  <i>ErrorCode</i> contains an error code and
		///  <i>Description</i> contains a textual description of the error.
		/// </remarks>
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError {
			// Synchronized add and remove lock on this instance, so concurrent subscriptions do
			// not lose handlers. Raising the event takes no lock.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { onError += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { onError -= value; }
		}

		/// <summary>
		/// Raises OnError. The handler is read once for the null test and again for the call, so a
		/// handler removed between the two can still be invoked. Any exception a handler throws is
		/// discarded, so it cannot disturb the operation that reported the error.
		/// </summary>
		private void __n24dbb62f44a9e0c0430257ca(int errorCode, ibq31t description) {
			if (onError != null) {
				BillErrorEventArgs e = new BillErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = ibq31t.a(description);
				try {
					onError((object)this, e);
				}
				catch (Exception) { }
			}
		}

		public delegate void OnStatusHandler(object sender, BillStatusEventArgs e);

		/// <summary>
		///  Shows the progress of the QuickBooks connection.
		/// </summary>
		/// <remarks>
		///  The OnStatus event is fired when the current state of the QuickBooks connection changes.
		/// </remarks>
		[Description("Shows the progress of the QuickBooks connection.")]
		public event OnStatusHandler OnStatus {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { onStatus += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { onStatus -= value; }
		}

		/// <summary>
		/// Raises OnStatus. Exceptions thrown by handlers are swallowed, so a failing subscriber
		/// cannot interrupt connection handling.
		/// </summary>
		void nsoftware.core.ibq31v.a(ibq31t message) {
			if (onStatus != null) {
				BillStatusEventArgs e = new BillStatusEventArgs();
				e._Message = ibq31t.a(message);
				try {
					onStatus((object)this, e);
				}
				catch (Exception) { }
			}
		}

		public delegate void OnWarningHandler(object sender, BillWarningEventArgs e);

		/// <summary>
		///  Fired when a warning occurs.
		/// </summary>
		/// <remarks>
		///  Fired when the component encounters a problem which does not warrant raising an error.
		/// </remarks>
		[Description("Fired when a warning occurs.")]
		public event OnWarningHandler OnWarning {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { onWarning += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { onWarning -= value; }
		}

		/// <summary>
		/// Raises OnWarning. As with the other events, exceptions thrown by handlers never reach
		/// the code that reported the warning.
		/// </summary>
		void nsoftware.core.ibq31v.a(int code, ibq31t description) {
			if (onWarning != null) {
				BillWarningEventArgs e = new BillWarningEventArgs();
				e._Code = code;
				e._Description = ibq31t.a(description);
				try {
					onWarning((object)this, e);
				}
				catch (Exception) { }
			}
		}

		/// <summary>
		///  Amount of transaction.
		/// </summary>
		/// <remarks>
		///  <p>This read-only property contains the amount of the transaction.</p>
		/// </remarks>
		[Description("Amount of transaction.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue(0)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Amount {
			// This is read-only and has no setter. The value is returned as an int exactly as the
			// core supplies it.
			get {
				return obj.q();
			}
		}

		/// <summary>
		///  Date when payment is due.
		/// </summary>
		/// <remarks>
		///  <p>This property contains the date when payment is due.</p>
		/// </remarks>
		[Description("Date when payment is due.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue("")]
		public string DueDate {
			get {
				return ibq31t.a(obj.f());
			}

			// Core exceptions from any setter are rethrown as IBizQBBillException, so callers need
			// to catch only that one type.
			set {
				try {
					obj.a(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  Expense line property: Account name.
		/// </summary>
		/// <remarks>
		///  <p>This property contains one or more account names when reading an existing Bill. It is used together with the <b>ExpenseCount</b> property.</p>
		/// </remarks>
		public ExpenseAccountNameIndexer ExpenseAccountName {
			get {
				return _ExpenseAccountName;
			}

			// Assigning here replaces the indexer object itself, not the line values. Assigning
			// null makes later indexing throw NullReferenceException.
			set {
				_ExpenseAccountName = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ExpenseAccountNameIndexer {
			internal ExpenseAccountNameIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				// A core failure, such as an index outside the current expense line count, is
				// rethrown as IBizQBBillException.
				get {
					try {
						return ibq31t.a(obj.c(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.d(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Expense line property: Account ID.
		/// </summary>
		/// <remarks>
		///  <p>This property contains one or more ID values identifying an account when reading an existing Bill. It is used together with the <b>ExpenseCount</b> property.</p>
		/// <p>Every item in the ExpenseAccountId collection represents one account. For example, the contents of index 0 represents the first account on the Bill.</p>
		/// </remarks>
		public ExpenseAccountIdIndexer ExpenseAccountId {
			get {
				return _ExpenseAccountId;
			}

			set {
				_ExpenseAccountId = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ExpenseAccountIdIndexer {
			internal ExpenseAccountIdIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.a(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.f(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Expense line property: Amount of expense.
		/// </summary>
		/// <remarks>
		///  This expense line property is merely a list of amounts.
		/// </remarks>
		public ExpenseAmountIndexer ExpenseAmount {
			get {
				return _ExpenseAmount;
			}

			set {
				_ExpenseAmount = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ExpenseAmountIndexer {
			internal ExpenseAmountIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public int this[int index] {
				// Expense amounts are exchanged as int values, not decimals, in both directions.
				get {
					try {
						return obj.j(index);
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.b(index, value);
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Expense line property: Class name.
		/// </summary>
		/// <remarks>
		///  This expense line property is merely a list of names.
		/// </remarks>
		public ExpenseClassNameIndexer ExpenseClassName {
			get {
				return _ExpenseClassName;
			}

			set {
				_ExpenseClassName = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ExpenseClassNameIndexer {
			internal ExpenseClassNameIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.k(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.g(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Expense line property: Class ID.
		/// </summary>
		/// <remarks>
		///  This expense line property is merely a list of IDs.
		/// </remarks>
		public ExpenseClassIdIndexer ExpenseClassId {
			get {
				return _ExpenseClassId;
			}

			set {
				_ExpenseClassId = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ExpenseClassIdIndexer {
			internal ExpenseClassIdIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.d(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.b(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Expense line property: Number of expenses.
		/// </summary>
		/// <remarks>
		///  This expense line property is merely a count of how many items are stored in the Expense* collections.
		/// </remarks>
		[Description("Expense line property: Number of expenses.")]
		[Browsable(false)]
		[Category("Bill")]
		[DefaultValue(0)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ExpenseCount {
			get {
				return obj.r();
			}

			// Setting ExpenseCount decides how many expense lines the Expense* indexers address.
			// Set it before writing individual lines.
			set {
				try {
					obj.l(value);
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  Expense line property: Customer name.
		/// </summary>
		/// <remarks>
		///  This expense line property is merely a list of names.
		/// </remarks>
		public ExpenseCustomerNameIndexer ExpenseCustomerName {
			get {
				return _ExpenseCustomerName;
			}

			set {
				_ExpenseCustomerName = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ExpenseCustomerNameIndexer {
			internal ExpenseCustomerNameIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.i(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.a(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Expense line property: Customer ID.
		/// </summary>
		/// <remarks>
		///  This expense line property is merely a list of IDs.
		/// </remarks>
		public ExpenseCustomerIdIndexer ExpenseCustomerId {
			get {
				return _ExpenseCustomerId;
			}

			set {
				_ExpenseCustomerId = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ExpenseCustomerIdIndexer {
			internal ExpenseCustomerIdIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.b(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.c(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Expense line property: Memo on expense line.
		/// </summary>
		/// <remarks>
		///  This expense line property is merely a list of memo strings.
		/// </remarks>
		public ExpenseMemoIndexer ExpenseMemo {
			get {
				return _ExpenseMemo;
			}

			set {
				_ExpenseMemo = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ExpenseMemoIndexer {
			internal ExpenseMemoIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.h(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.e(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  An alphanumerical identifier generated by the server.
		/// </summary>
		/// <remarks>
		///  <p>This read-only property contains the identifier of the bill. It is generated when a bill is added to the data source.</p>
		/// </remarks>
		[Description("An alphanumerical identifier generated by the server.")]
		[Browsable(false)]
		[Category("Bill")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Id {
			// This has no setter. The value changes only through operations on the core object,
			// such as Get or Add.
			get {
				return ibq31t.a(obj.s());
			}
		}

		/// <summary>
		///  Memo to appear on internal reports only.
		/// </summary>
		/// <remarks>
		///  <p>A memo to appear on internal reports only.</p>
		/// </remarks>
		[Description("Memo to appear on internal reports only.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue("")]
		public string Memo {
			get {
				return ibq31t.a(obj.o());
			}

			set {
				try {
					obj.g(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  The last XML response aggregate received from QuickBooks.
		/// </summary>
		/// <remarks>
		///  <p>This property contains the XML response aggregate last received from QuickBooks. It may also be set.</p>
		/// </remarks>
		[Description("The last XML response aggregate received from QuickBooks.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue("")]
		public string QBResponseAggregate {
			get {
				return ibq31t.a(obj.a8());
			}

			// Setting this replaces the stored response aggregate.
			set {
				try {
					obj.ai(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  An aggregate consisting of various QuickBooks connection properties.
		/// </summary>
		/// <remarks>
		///  This property is an aggregate of different QuickBooks properties: several of them
		/// are described below. To use it, simply concatenate properties together with a
		/// semicolon as a delimiter, e.g:
		/// 
		/// <code>Quickbooks.QBConnectionString = "QBCertificationNumber=9877898;QBProductionKey=1123"</code>
		/// 
		/// The following properties can be used in this manner:
		/// 
		/// <i>QBCertificationNumber</i>: A <b>Certification Number</b>, assigned by Intuit if the application
		/// is certified compliant with Intuit's certification criteria.
		/// 
		/// <i>QBProductionKey</i>: A <b>Production Key</b>, assigned by Intuit if the application is certified.
		/// 
		/// <i>QBAppPermissionText</i>: This text is shown (unchanged) to the user when
		/// the user receives a Permission Request dialog in QuickBooks prior to the application being given
		/// access via the QuickBooks Connection.
		/// </remarks>
		[Description("An aggregate consisting of various QuickBooks connection properties.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue("")]
		public string QBConnectionString {
			get {
				return ibq31t.a(obj.bp());
			}

			// The value is a semicolon-separated list of name=value pairs, for example
			// "QBCertificationNumber=9877898;QBProductionKey=1123".
			set {
				try {
					obj.ar(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  The file currently open in QuickBooks.
		/// </summary>
		/// <remarks>
		///  This property exposes the name of the currently connected QuickBooks Company File. It will be an empty string if the
		/// connection is not open.
		/// </remarks>
		[Description("The file currently open in QuickBooks.")]
		[Browsable(false)]
		[Category("Bill")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QBOpenCompanyFile {
			get {
				return ibq31t.a(obj.bd());
			}
		}

		/// <summary>
		///  The mode of connection to QuickBooks.
		/// </summary>
		/// <remarks>
		///  This property can be set to either <b>qbSingleUser</b> or <b>qbMultiUser</b>.
		/// Multi-user mode allows a connection to be made while other connections are open in the same file.
		/// Single-user mode can only be made if no other connections to the file are open.
		/// </remarks>
		[Description("The mode of connection to QuickBooks.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue(0)]
		public BillQBConnectionModes QBConnectionMode {
			get {
				// The stored int is cast directly to the enum. A value outside
				// BillQBConnectionModes is not rejected by this cast.
				return (BillQBConnectionModes)obj.bh();
			}

			set {
				try {
					// The enum's underlying integer is what is stored, so reordering
					// BillQBConnectionModes would change which mode is sent.
					obj.ah((int)value);
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  The Id of the next message to be sent to QuickBooks.
		/// </summary>
		/// <remarks>
		///  This property contains the request id of the message. The request Id is a string identifying the current message being sent to quickbooks. This
		/// Id can be used to track which response corresponds to a particular request.
		/// </remarks>
		[Description("The Id of the next message to be sent to QuickBooks.")]
		[Browsable(false)]
		[Category("Bill")]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QBRequestId {
			get {
				return ibq31t.a(obj.bg());
			}

			// Setting the request id lets a caller match a later response, or a CheckRequestStatus
			// call, to this request.
			set {
				try {
					obj.al(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  The version of QBXML used in the outgoing message.
		/// </summary>
		/// <remarks>
		///  This property identifies the version to be sent with outgoing QBXML messages.
		/// </remarks>
		[Description("The version of QBXML used in the outgoing message.")]
		[Browsable(false)]
		[Category("Bill")]
		[DefaultValue("1.1")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QBXMLVersion {
			get {
				return ibq31t.a(obj.bm());
			}

			set {
				try {
					obj.aa(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  Reference number for the transaction.
		/// </summary>
		/// <remarks>
		///  <p>A reference number for the transaction.</p>
		/// </remarks>
		[Description("Reference number for the transaction.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue("")]
		public string RefNumber {
			get {
				return ibq31t.a(obj.p());
			}

			set {
				try {
					obj.f(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  Item line property: Item name.
		/// </summary>
		/// <remarks>
		///  <p>This property contains one or more item names when reading an existing Bill. It is used together with the <b>ItemCount</b> property.</p>
		/// </remarks>
		public ItemNameIndexer ItemName {
			get {
				return _ItemName;
			}

			set {
				_ItemName = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemNameIndexer {
			internal ItemNameIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.w(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.r(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Item line property: Item ID.
		/// </summary>
		/// <remarks>
		///  <p>This property contains one or more item IDs when reading an existing Bill. It is used together with the <b>ItemCount</b> property.</p>
		/// </remarks>
		public ItemIdIndexer ItemId {
			get {
				return _ItemId;
			}

			set {
				_ItemId = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemIdIndexer {
			internal ItemIdIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.u(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.j(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Item line property: Amount of item on the bill.
		/// </summary>
		/// <remarks>
		///  This item line property is merely a list of amounts.
		/// </remarks>
		public ItemAmountIndexer ItemAmount {
			get {
				return _ItemAmount;
			}

			set {
				_ItemAmount = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemAmountIndexer {
			internal ItemAmountIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public int this[int index] {
				// Item amounts are ints here, like ExpenseAmount.
				get {
					try {
						return obj.ae(index);
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.f(index, value);
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Item line property: Class Name.
		/// </summary>
		/// <remarks>
		///  This item line property is merely a list of names.
		/// </remarks>
		public ItemClassNameIndexer ItemClassName {
			get {
				return _ItemClassName;
			}

			set {
				_ItemClassName = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemClassNameIndexer {
			internal ItemClassNameIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.x(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.i(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Item line property: Class ID.
		/// </summary>
		/// <remarks>
		///  This item line property is merely a list of IDs.
		/// </remarks>
		public ItemClassIdIndexer ItemClassId {
			get {
				return _ItemClassId;
			}

			set {
				_ItemClassId = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemClassIdIndexer {
			internal ItemClassIdIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.q(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.l(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Item line property: Item cost.
		/// </summary>
		/// <remarks>
		/// This item line property is merely a list of amounts.
		/// </remarks>
		public ItemCostIndexer ItemCost {
			get {
				return _ItemCost;
			}

			set {
				_ItemCost = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemCostIndexer {
			internal ItemCostIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public int this[int index] {
				// Item cost is exchanged as an int.
				get {
					try {
						return obj.aa(index);
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.h(index, value);
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Number of line items.
		/// </summary>
		/// <remarks>
		///  This item line property is merely a count of how many line items are stored in the Item* collections.
		/// </remarks>
		[Description("Number of line items.")]
		[Browsable(false)]
		[Category("Bill")]
		[DefaultValue(0)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ItemCount {
			get {
				return obj.ax();
			}

			// Setting ItemCount decides how many item lines the Item* indexers address. Set it
			// before writing individual lines.
			set {
				try {
					obj.o(value);
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  Item line property: Customer name.
		/// </summary>
		/// <remarks>
		///  This item line property is merely a list of customers names.
		/// </remarks>
		public ItemCustomerNameIndexer ItemCustomerName {
			get {
				return _ItemCustomerName;
			}

			set {
				_ItemCustomerName = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemCustomerNameIndexer {
			internal ItemCustomerNameIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.ad(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.k(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Item line property: Customer ID.
		/// </summary>
		/// <remarks>
		///  This item line property is merely a list of IDs.
		/// </remarks>
		public ItemCustomerIdIndexer ItemCustomerId {
			get {
				return _ItemCustomerId;
			}

			set {
				_ItemCustomerId = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemCustomerIdIndexer {
			internal ItemCustomerIdIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.z(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.p(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Item line property: Description of item on bill.
		/// </summary>
		/// <remarks>
		///  This item line property is merely a list of descriptions.
		/// </remarks>
		public ItemDescriptionIndexer ItemDescription {
			get {
				return _ItemDescription;
			}

			set {
				_ItemDescription = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemDescriptionIndexer {
			internal ItemDescriptionIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.ag(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.h(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Item line property: Item group name.
		/// </summary>
		/// <remarks>
		///  This item line property is merely a list of item group names.
		/// </remarks>
		public ItemGroupNameIndexer ItemGroupName {
			get {
				return _ItemGroupName;
			}

			set {
				_ItemGroupName = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemGroupNameIndexer {
			internal ItemGroupNameIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.m(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.s(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Item line property: Item group ID.
		/// </summary>
		/// <remarks>
		///  This item line property is merely a list of IDs.
		/// </remarks>
		public ItemGroupIdIndexer ItemGroupId {
			get {
				return _ItemGroupId;
			}

			set {
				_ItemGroupId = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemGroupIdIndexer {
			internal ItemGroupIdIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public string this[int index] {
				get {
					try {
						return ibq31t.a(obj.s(index));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.m(index, ibq31t.a(value));
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Item line property: Quantity of item ordered.
		/// </summary>
		/// <remarks>
		///  This item line property is merely a list of quantities.
		/// </remarks>
		public ItemQuantityIndexer ItemQuantity {
			get {
				return _ItemQuantity;
			}

			set {
				_ItemQuantity = value;
			}
		}
		/// <summary>
		/// The Indexer class.
		/// </summary>
		public partial class ItemQuantityIndexer {
			internal ItemQuantityIndexer(object obj) {
				this.obj = (nsoftware.core.ibq31c7)obj;
			}

			/// <summary>
			/// A collection item.
			/// </summary>
			/// <param name="index">Index of the item.</param>
			public int this[int index] {
				// Quantities are whole numbers here, because this indexer takes and returns int.
				get {
					try {
						return obj.af(index);
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
				set {
					try {
						obj.c(index, value);
					} catch (nsoftware.core.ibq31dt e) {
						throw new IBizQBBillException(e);
					}
				}
			}}

		/// <summary>
		///  Reference to terms of payment.
		/// </summary>
		/// <remarks>
		///  <p>This property contains a reference to terms of payment.</p>
		/// </remarks>
		[Description("Reference to terms of payment.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue("")]
		public string TermsName {
			get {
				return ibq31t.a(obj.e());
			}

			set {
				try {
					obj.b(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  Reference to terms of payment.
		/// </summary>
		/// <remarks>
		///  <p>This property contains a reference to terms of payment to set.</p>
		/// </remarks>
		[Description("Reference to terms of payment.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue("")]
		public string TermsId {
			get {
				return ibq31t.a(obj.d());
			}

			set {
				try {
					obj.c(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  Date of transaction.
		/// </summary>
		/// <remarks>
		///  <p>This property contains the date of the transaction.</p>
		/// </remarks>
		[Description("Date of transaction.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue("")]
		public string TransactionDate {
			get {
				return ibq31t.a(obj.t());
			}

			set {
				try {
					obj.h(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  Reference to the vendor for this transaction.
		/// </summary>
		/// <remarks>
		///  The name of the vendor who issued the bill to this company. This name must be in the company file, as it is used
		/// 			to find a matching record.
		/// </remarks>
		[Description("Reference to the vendor for this transaction.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue("")]
		public string VendorName {
			get {
				return ibq31t.a(obj.k());
			}

			set {
				try {
					obj.d(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  Reference to the vendor for this transaction.
		/// </summary>
		/// <remarks>
		///  The Vendor's id related to this bill. This must match a Vendor's qbXML id found in the QuickBooks file.
		/// </remarks>
		[Description("Reference to the vendor for this transaction.")]
		[Browsable(true)]
		[Category("Bill")]
		[DefaultValue("")]
		public string VendorId {
			get {
				return ibq31t.a(obj.g());
			}

			set {
				try {
					obj.e(ibq31t.a(value));
				}
				catch (nsoftware.core.ibq31dt e) {
					throw new IBizQBBillException(e);
				}
			}
		}

		/// <summary>
		///  Used to set a configuration or invoke a method.
		/// </summary>
		public string Config(string configurationString) {
			// A single string either sets a configuration value or invokes a method. The result
			// string is returned unchanged.
			try {
				return ibq31t.a(obj.av(ibq31t.a(configurationString)));
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		/// Get the value of the specified XML element.
		/// </summary>
		public string GetSpecialField(string fieldName) {
			try {
				return ibq31t.a(obj.ao(ibq31t.a(fieldName)));
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		/// Set the value of the specified XML element.
		/// </summary>
		public void SetSpecialField(string fieldName, string newValue) {
			try {
				obj.c(ibq31t.a(fieldName), ibq31t.a(newValue));
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  <p>This method treats the stored Bill information as a new record and writes it to the data source.</p>
		/// </summary>
		public void Add() {
			try {
				// Add sends the current property values as a new record. Id is read-only and is
				// filled by the core.
				obj.an();
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  <p>This method deletes the current transaction (already loaded by Get) from the data source.</p>
		/// </summary>
		public void Delete() {
			try {
				// Delete acts on the transaction currently loaded, so call Get or set the
				// identifying properties first.
				obj.a9();
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  This method retrieves information about a item from the data source.
		/// </summary>
		/// <remarks>
		///  <p>This method retrieves information about the Bill specified by <paramref name="id"/> from the data source. All property values are updated from the data source.</p>
		/// </remarks>
		public void Get(string id) {
			try {
				// Get replaces all property values with the values of the bill that has the given
				// id.
				obj.ae(ibq31t.a(id));
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  <p>This method clears the control of all properties.</p>
		/// </summary>
		public void Reset() {
			try {
				// Reset clears every property, including the line collections.
				obj.bc();
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  <p>This method establishes a connection to QuickBooks.</p>
		/// </summary>
		/// <remarks>
		///  <p>A connection, once opened, must be closed by issuing <b>CloseQBConnection</b></p>
		/// </remarks>
		public void OpenQBConnection() {
			try {
				// Each successful open must be matched by CloseQBConnection. Until then the
				// company file stays locked.
				obj.bo();
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  <p>This method terminates the connection to QuickBooks.</p>
		/// </summary>
		public void CloseQBConnection() {
			try {
				// Closing releases the lock on the company file so other connections can open it.
				obj.br();
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  <p>This method passes a string used to populate the component's properties.</p>
		/// </summary>
		public void AXMImport(string XMLData) {
			try {
				// AXMImport fills the properties from XML in the form that AXMExport produces.
				obj.ag(ibq31t.a(XMLData));
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  This method writes the current component's properties to a string.
		/// </summary>
		/// <remarks>
		///  <p>This method writes the current component's properties to a string. You may consume this method's result to correctly serialize data to a form that can be used by <b>AXMImport</b>.</p>
		/// </remarks>
		public string AXMExport() {
			try {
				// The string returned here is meant to be passed back to AXMImport.
				return ibq31t.a(obj.at());
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  <p>Writes the response as a QBResponse aggregate.</p>
		/// </summary>
		public void WebExport() {
			try {
				obj.a6();
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  Returns information about a previous message request from QuickBooks.
		/// </summary>
		/// <remarks>
		///  The CheckRequestStatus method takes a request id and returns a response string containing information about the request with that id sent to
		/// quickbooks previously. For more information, see the QuickBooks SDK documentation for the qbXMLStatusQuery element.
		/// </remarks>
		public string CheckRequestStatus(string requestId) {
			try {
				// Returns the status response for a previously sent request id, as a string.
				return ibq31t.a(obj.an(ibq31t.a(requestId)));
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  Reads a single custom field from a list or transaction record.
		/// </summary>
		/// <remarks>
		///  This method extracts a specific CustomField from a record read from a Quickbooks list or Transaction record.
		/// </remarks>
		public string GetCustomField(string fieldName) {
			try {
				return ibq31t.a(obj.af(ibq31t.a(fieldName)));
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  Set a custom field on a list or Transaction record.
		/// </summary>
		/// <remarks>
		///  This method sets the value of the custom field with the given name to the given value.
		/// </remarks>
		public void SetCustomField(string fieldName, string fieldValue) {
			try {
				obj.b(ibq31t.a(fieldName), ibq31t.a(fieldValue));
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  This method cancels a transaction if it could be canceled.
		/// </summary>
		/// <remarks>
		///  Not all QuickBooks transactions can be cancelled in this way.
		/// </remarks>
		public void Cancel() {
			try {
				// Cancel fails through IBizQBBillException when the transaction cannot be
				// canceled.
				obj.ay();
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		///  This method updates the current Bill record in the data source with the field values of the bill.
		/// </summary>
		public void Update() {
			try {
				// Update writes the changed properties to the record currently loaded. Call Get
				// first so the record is identified.
				obj.ao();
			}
			catch (nsoftware.core.ibq31dt e) {
				throw new IBizQBBillException(e);
			}
		}

		/// <summary>
		/// Lock object for licensing.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
	}
}
