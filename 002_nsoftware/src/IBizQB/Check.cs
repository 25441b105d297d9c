using System;
using System.Net;
using System.Web;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.IBizQB {
	/// <summary>
	///  The Check component enables QuickBooks users to add, edit, delete, manage, list, and report on checks.
	/// </summary>
	[DefaultEvent("OnWarning")]
	[LicenseProvider(typeof(CheckExtraValues))]
	public partial class Check : System.ComponentModel.Component, ibq31aw {
		private License license;
		private OnErrorHandler onErrorHandler;
		private OnStatusHandler onStatusHandler;
		private OnWarningHandler onWarningHandler;
		private static readonly object licenseManagerLock = new object();

		public delegate void OnErrorHandler(object sender, CheckErrorEventArgs e);
		public delegate void OnStatusHandler(object sender, CheckStatusEventArgs e);
		public delegate void OnWarningHandler(object sender, CheckWarningEventArgs e);

		private object GetHttpContextBase() {
			return HttpContext.Current;
		}

		/// <summary>
		/// Any exception while reading HttpContext.Current yields null, which callers treat the
		/// same as not running in a web request.
		/// </summary>
		private object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}

		/// <summary>
		/// A request counts as local when the client address equals the first address resolved for
		/// this host name or starts with "127.0.0.". If there is no HttpContext, or any lookup
		/// throws, the result is false.
		/// </summary>
		private bool FromLocalHostBase() {
			object context = GetHttpContext();
			if (context != null) {
				try {
					HttpContext httpContext = (HttpContext)context;
					// Only AddressList[0] is compared, so a client that reaches the host through
					// one of its other addresses does not match.
					string localAddress = Dns.Resolve(Dns.GetHostName()).AddressList[0].ToString();
					if (httpContext.Request.UserHostAddress.Equals(localAddress)) {
						return true;
					}
					if (httpContext.Request.UserHostAddress.StartsWith("127.0.0.")) {
						return true;
					}
				} catch (Exception) {
				}
			}
			return false;
		}

		/// <summary>
		/// A second guard, so the licence path never sees an exception from the local-host test,
		/// only false.
		/// </summary>
		private bool FromLocalHost() {
			try {
				return FromLocalHostBase();
			} catch {
				return false;
			}
		}

		public Check() : this(null, null) {
		}

		public Check(IContainer container) : this(container, null) {
		}

		public Check(string initstr) : this(null, initstr) {
		}

		/// <summary>
		/// Every other constructor funnels here. The container gets the component first, then the
		/// inner object and its indexers are built, then defaults are applied, and only after that
		/// is the licence checked. A failed licence check therefore leaves a component that is
		/// already registered with the container.
		/// </summary>
		public Check(IContainer container, string initstr) {
			license = null;
			if (container != null) {
				container.Add(this);
			}
			try {
				// The indexers below all wrap this same instance, so it has to exist before any of
				// them is created.
				obj = new ibq31az(this, this);
				ExpenseAccountName = new ExpenseAccountNameIndexer(obj);
				ExpenseAccountId = new ExpenseAccountIdIndexer(obj);
				ExpenseAmount = new ExpenseAmountIndexer(obj);
				ExpenseClassName = new ExpenseClassNameIndexer(obj);
				ExpenseClassId = new ExpenseClassIdIndexer(obj);
				ExpenseCustomerName = new ExpenseCustomerNameIndexer(obj);
				ExpenseCustomerId = new ExpenseCustomerIdIndexer(obj);
				ExpenseMemo = new ExpenseMemoIndexer(obj);
				ItemName = new ItemNameIndexer(obj);
				ItemId = new ItemIdIndexer(obj);
				ItemAmount = new ItemAmountIndexer(obj);
				ItemClassName = new ItemClassNameIndexer(obj);
				ItemClassId = new ItemClassIdIndexer(obj);
				ItemCost = new ItemCostIndexer(obj);
				ItemCustomerName = new ItemCustomerNameIndexer(obj);
				ItemCustomerId = new ItemCustomerIdIndexer(obj);
				ItemDescription = new ItemDescriptionIndexer(obj);
				ItemGroupName = new ItemGroupNameIndexer(obj);
				ItemGroupId = new ItemGroupIdIndexer(obj);
				ItemQuantity = new ItemQuantityIndexer(obj);
				// These calls apply the starting values; their order matches the property setters
				// further down (AccountId, AccountName, Address, IsToBePrinted, Memo, PayeeId,
				// PayeeName, QBResponseAggregate, QBConnectionString, QBConnectionMode, RefNumber,
				// TransactionDate).
				obj.e(ibq31t.a(""));
				obj.a(ibq31t.a(""));
				obj.d(ibq31t.a(""));
				obj.a(false);
				obj.g(ibq31t.a(""));
				obj.b(ibq31t.a(""));
				obj.c(ibq31t.a(""));
				obj.ai(ibq31t.a(""));
				obj.ar(ibq31t.a(""));
				obj.ah(0);
				obj.f(ibq31t.a(""));
				obj.h(ibq31t.a(""));
			} catch (ibq31dt) {
			}
			// An initialisation string takes priority and is the only path that bypasses
			// LicenseManager. Requests from the local host skip every licence step.
			if (initstr != null) {
				ibq31dy.a(32, typeof(Check), initstr);
			} else if (!FromLocalHost()) {
				// In a web request at runtime, validation runs under a substitute licence context.
				// Anywhere else it uses the current context, and a failure there propagates out of
				// the constructor.
				if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
					// Serialises every instance that swaps LicenseManager.CurrentContext, so
					// concurrent requests cannot restore each other's saved context.
					lock (typeof(LicenseManager)) {
						LicenseContext savedContext = LicenseManager.CurrentContext;
						try {
							try {
								// The context is replaced before LockContext is called, because a
								// locked context cannot be changed until it is unlocked with the
								// same key.
								LicenseManager.CurrentContext = new ibq31cy();
								LicenseManager.LockContext(licenseManagerLock);
								LicenseManager.Validate(typeof(Check), this);
							} catch (Exception) {
								// A validation failure here is not thrown. It is passed on with
								// code 0, and the licence returned by Validate is not stored in
								// this branch.
								int code = 0;
								ibq31dy.a(32, typeof(Check), ref code);
							}
						} finally {
							LicenseManager.UnlockContext(licenseManagerLock);
							LicenseManager.CurrentContext = savedContext;
						}
					}
				} else {
					license = LicenseManager.Validate(typeof(Check), this);
				}
			}
		}

		/// <summary>
		/// Releases the licence at most once: it is nulled after disposal, so a second Dispose call
		/// skips it, while obj.Dispose and base.Dispose still run every time.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (license != null) {
				license.Dispose();
				license = null;
			}
			obj.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Information about errors during data delivery.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Information about errors during data delivery.")]
		public event OnErrorHandler OnError {
			// Synchronized accessors lock on this instance, so concurrent subscribe and
			// unsubscribe calls do not lose handlers from the multicast delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onErrorHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onErrorHandler -= value; }
		}
		/// <summary>
		/// Shows the progress of the QuickBooks connection.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Shows the progress of the QuickBooks connection.")]
		public event OnStatusHandler OnStatus {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onStatusHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onStatusHandler -= value; }
		}
		/// <summary>
		/// Fired when a warning occurs.
		/// </summary>
		[System.ComponentModel.DescriptionAttribute("Fired when a warning occurs.")]
		public event OnWarningHandler OnWarning {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { onWarningHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { onWarningHandler -= value; }
		}
		// end of events

		private void FireError(int errorCode, ibq31t description) {
			if (onErrorHandler != null) {
				CheckErrorEventArgs args = new CheckErrorEventArgs();
				args._ErrorCode = errorCode;
				args._Description = ibq31t.a(description);
				try {
					onErrorHandler(this, args);
				} catch {
				}
			}
		}

		/// <summary>
		/// Status messages are delivered through this interface callback. As with errors,
		/// exceptions thrown by the handler are swallowed.
		/// </summary>
		void ibq31v.a(ibq31t message) {
			if (onStatusHandler != null) {
				CheckStatusEventArgs args = new CheckStatusEventArgs();
				args._Message = ibq31t.a(message);
				try {
					onStatusHandler(this, args);
				} catch {
				}
			}
		}

		/// <summary>
		/// Same pattern for warnings: code and description are copied into fresh event args for
		/// each call, and exceptions thrown by the handler are swallowed.
		/// </summary>
		void ibq31v.a(int code, ibq31t description) {
			if (onWarningHandler != null) {
				CheckWarningEventArgs args = new CheckWarningEventArgs();
				args._Code = code;
				args._Description = ibq31t.a(description);
				try {
					onWarningHandler(this, args);
				} catch {
				}
			}
		}

		/// <summary>
		/// This property exists only to host the designer's About editor. It always returns an
		/// empty string, and its setter ignores the value.
		/// </summary>
		[System.ComponentModel.ParenthesizePropertyName(true)]
		[System.ComponentModel.Editor(typeof(AboutCheckTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string About {
			get { 
				return "";
			}
			set { }
		}
		
		/// <summary>
		/// Reference to account from which funds are being drawn.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("Reference to account from which funds are being drawn.")]
		public string AccountId { 
			get {
				return ibq31t.a(obj.e());
			}
			set {
				try {
					obj.e(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // AccountId

		/// <summary>
		/// Reference to account from which funds are being drawn.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("Reference to account from which funds are being drawn.")]
		public string AccountName { 
			get {
				return ibq31t.a(obj.k());
			}
			set {
				try {
					obj.a(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // AccountName

		/// <summary>
		/// Address printed on the check.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("Address printed on the check.")]
		public string Address { 
			get {
				return ibq31t.a(obj.d());
			}
			set {
				try {
					obj.d(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // Address

		/// <summary>
		/// Amount of transaction.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(0)]
		[Category("Check")]
		[Description("Amount of transaction.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Amount { 
			// Read-only. There is no setter, so the amount can only come from the inner object,
			// for example after Get or AXMImport.
			get {
				return obj.q();
			}
		} // Amount

		private ExpenseAccountNameIndexer _ExpenseAccountName;
		/// <summary>
		/// The setter can swap the indexer object. Any replacement must be bound to the same inner
		/// object, or reads and writes go elsewhere.
		/// </summary>
		public ExpenseAccountNameIndexer ExpenseAccountName {
			get { return _ExpenseAccountName; }
			set {_ExpenseAccountName = value; }
		} // ExpenseAccountName

		public partial class ExpenseAccountNameIndexer {
			/// <summary>
			/// Each indexer wraps the same inner object as the component and holds no state of its
			/// own. An ibq31dt raised for an index is rethrown as IBizQBCheckException.
			/// </summary>
			internal ExpenseAccountNameIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.c(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.d(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ExpenseAccountNameIndexer

		private ExpenseAccountIdIndexer _ExpenseAccountId;
		public ExpenseAccountIdIndexer ExpenseAccountId {
			get { return _ExpenseAccountId; }
			set {_ExpenseAccountId = value; }
		} // ExpenseAccountId

		public partial class ExpenseAccountIdIndexer {
			internal ExpenseAccountIdIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					// Unlike the other indexers, this getter reads through the ibq31d3 interface
					// of the inner object.
					string result = ibq31t.a(((ibq31d3)obj).a(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.f(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ExpenseAccountIdIndexer

		private ExpenseAmountIndexer _ExpenseAmount;
		public ExpenseAmountIndexer ExpenseAmount {
			get { return _ExpenseAmount; }
			set {_ExpenseAmount = value; }
		} // ExpenseAmount

		public partial class ExpenseAmountIndexer {
			internal ExpenseAmountIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public int this[int index] {

				get { 
					try {
					int result = obj.j(index);
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.b(index, value);
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ExpenseAmountIndexer

		private ExpenseClassNameIndexer _ExpenseClassName;
		public ExpenseClassNameIndexer ExpenseClassName {
			get { return _ExpenseClassName; }
			set {_ExpenseClassName = value; }
		} // ExpenseClassName

		public partial class ExpenseClassNameIndexer {
			internal ExpenseClassNameIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.k(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.g(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ExpenseClassNameIndexer

		private ExpenseClassIdIndexer _ExpenseClassId;
		public ExpenseClassIdIndexer ExpenseClassId {
			get { return _ExpenseClassId; }
			set {_ExpenseClassId = value; }
		} // ExpenseClassId

		public partial class ExpenseClassIdIndexer {
			internal ExpenseClassIdIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.d(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.b(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ExpenseClassIdIndexer

		/// <summary>
		/// Expense line property: Number of expenses.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(0)]
		[Category("Check")]
		[Description("Expense line property: Number of expenses.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ExpenseCount { 
			// Count of expense lines. Valid indexes for the Expense* indexers depend on this
			// value.
			get {
				return obj.r();
			}
			set {
				try {
					obj.l(value);
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // ExpenseCount

		private ExpenseCustomerNameIndexer _ExpenseCustomerName;
		public ExpenseCustomerNameIndexer ExpenseCustomerName {
			get { return _ExpenseCustomerName; }
			set {_ExpenseCustomerName = value; }
		} // ExpenseCustomerName

		public partial class ExpenseCustomerNameIndexer {
			internal ExpenseCustomerNameIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.i(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.a(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ExpenseCustomerNameIndexer

		private ExpenseCustomerIdIndexer _ExpenseCustomerId;
		public ExpenseCustomerIdIndexer ExpenseCustomerId {
			get { return _ExpenseCustomerId; }
			set {_ExpenseCustomerId = value; }
		} // ExpenseCustomerId

		public partial class ExpenseCustomerIdIndexer {
			internal ExpenseCustomerIdIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.b(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.c(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ExpenseCustomerIdIndexer

		private ExpenseMemoIndexer _ExpenseMemo;
		public ExpenseMemoIndexer ExpenseMemo {
			get { return _ExpenseMemo; }
			set {_ExpenseMemo = value; }
		} // ExpenseMemo

		public partial class ExpenseMemoIndexer {
			internal ExpenseMemoIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.h(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.e(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ExpenseMemoIndexer

		/// <summary>
		/// An alphanumerical identifier generated by the server.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("An alphanumerical identifier generated by the server.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Id { 
			// Read-only. The value is set by the server, not by the caller.
			get {
				return ibq31t.a(obj.s());
			}
		} // Id

		/// <summary>
		/// Whether this transaction is to be printed.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(false)]
		[Category("Check")]
		[Description("Whether this transaction is to be printed.")]
		public bool IsToBePrinted { 
			get {
				return obj.l();
			}
			set {
				try {
					obj.a(value);
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // IsToBePrinted

		/// <summary>
		/// Memo to appear on internal reports only.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("Memo to appear on internal reports only.")]
		public string Memo { 
			get {
				return ibq31t.a(obj.o());
			}
			set {
				try {
					obj.g(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // Memo

		/// <summary>
		/// Reference to payee of check.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("Reference to payee of check.")]
		public string PayeeId { 
			get {
				return ibq31t.a(obj.f());
			}
			set {
				try {
					obj.b(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // PayeeId

		/// <summary>
		/// Reference to payee of check.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("Reference to payee of check.")]
		public string PayeeName { 
			get {
				return ibq31t.a(obj.g());
			}
			set {
				try {
					obj.c(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // PayeeName

		/// <summary>
		/// The last XML response aggregate received from QuickBooks.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("The last XML response aggregate received from QuickBooks.")]
		public string QBResponseAggregate { 
			get {
				return ibq31t.a(obj.a8());
			}
			set {
				try {
					obj.ai(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // QBResponseAggregate

		/// <summary>
		/// An aggregate consisting of various QuickBooks connection properties.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("An aggregate consisting of various QuickBooks connection properties.")]
		public string QBConnectionString { 
			get {
				return ibq31t.a(obj.bp());
			}
			set {
				try {
					obj.ar(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // QBConnectionString

		/// <summary>
		/// The file currently open in QuickBooks.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("The file currently open in QuickBooks.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QBOpenCompanyFile { 
			get {
				return ibq31t.a(obj.bd());
			}
		} // QBOpenCompanyFile

		/// <summary>
		/// The mode of connection to QuickBooks.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(CheckQBConnectionModes.qbcmDQBUseExistingSession)]
		[Category("Check")]
		[Description("The mode of connection to QuickBooks.")]
		public CheckQBConnectionModes QBConnectionMode { 
			get {
				// The stored int is cast straight to the enum, so a value that matches no named
				// member still comes back without error.
				return (CheckQBConnectionModes)obj.bh();
			}
			set {
				try {
					// Stored as the enum's underlying int. The constructor's default of 0 goes
					// through this same setter call.
					obj.ah((int) value);
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // QBConnectionMode

		/// <summary>
		/// The Id of the next message to be sent to QuickBooks.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("The Id of the next message to be sent to QuickBooks.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QBRequestId { 
			get {
				return ibq31t.a(obj.bg());
			}
			set {
				try {
					obj.al(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // QBRequestId

		/// <summary>
		/// The version of QBXML used in the outgoing message.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("1.1")]
		[Category("Check")]
		[Description("The version of QBXML used in the outgoing message.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QBXMLVersion { 
			get {
				return ibq31t.a(obj.bm());
			}
			set {
				try {
					obj.aa(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // QBXMLVersion

		/// <summary>
		/// Reference number for the transaction.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("Reference number for the transaction.")]
		public string RefNumber { 
			get {
				return ibq31t.a(obj.p());
			}
			set {
				try {
					obj.f(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // RefNumber

		private ItemNameIndexer _ItemName;
		public ItemNameIndexer ItemName {
			get { return _ItemName; }
			set {_ItemName = value; }
		} // ItemName

		public partial class ItemNameIndexer {
			internal ItemNameIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.w(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.r(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemNameIndexer

		private ItemIdIndexer _ItemId;
		public ItemIdIndexer ItemId {
			get { return _ItemId; }
			set {_ItemId = value; }
		} // ItemId

		public partial class ItemIdIndexer {
			internal ItemIdIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.u(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.j(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemIdIndexer

		private ItemAmountIndexer _ItemAmount;
		public ItemAmountIndexer ItemAmount {
			get { return _ItemAmount; }
			set {_ItemAmount = value; }
		} // ItemAmount

		public partial class ItemAmountIndexer {
			internal ItemAmountIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public int this[int index] {

				get { 
					try {
					int result = obj.ae(index);
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.f(index, value);
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemAmountIndexer

		private ItemClassNameIndexer _ItemClassName;
		public ItemClassNameIndexer ItemClassName {
			get { return _ItemClassName; }
			set {_ItemClassName = value; }
		} // ItemClassName

		public partial class ItemClassNameIndexer {
			internal ItemClassNameIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.x(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.i(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemClassNameIndexer

		private ItemClassIdIndexer _ItemClassId;
		public ItemClassIdIndexer ItemClassId {
			get { return _ItemClassId; }
			set {_ItemClassId = value; }
		} // ItemClassId

		public partial class ItemClassIdIndexer {
			internal ItemClassIdIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.q(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.l(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemClassIdIndexer

		private ItemCostIndexer _ItemCost;
		public ItemCostIndexer ItemCost {
			get { return _ItemCost; }
			set {_ItemCost = value; }
		} // ItemCost

		public partial class ItemCostIndexer {
			internal ItemCostIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public int this[int index] {

				get { 
					try {
					int result = obj.aa(index);
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.h(index, value);
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemCostIndexer

		/// <summary>
		/// Number of line items.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(0)]
		[Category("Check")]
		[Description("Number of line items.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ItemCount { 
			// Count of line items. Valid indexes for the Item* indexers depend on this value.
			get {
				return obj.ax();
			}
			set {
				try {
					obj.o(value);
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // ItemCount

		private ItemCustomerNameIndexer _ItemCustomerName;
		public ItemCustomerNameIndexer ItemCustomerName {
			get { return _ItemCustomerName; }
			set {_ItemCustomerName = value; }
		} // ItemCustomerName

		public partial class ItemCustomerNameIndexer {
			internal ItemCustomerNameIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.ad(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.k(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemCustomerNameIndexer

		private ItemCustomerIdIndexer _ItemCustomerId;
		public ItemCustomerIdIndexer ItemCustomerId {
			get { return _ItemCustomerId; }
			set {_ItemCustomerId = value; }
		} // ItemCustomerId

		public partial class ItemCustomerIdIndexer {
			internal ItemCustomerIdIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.z(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.p(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemCustomerIdIndexer

		private ItemDescriptionIndexer _ItemDescription;
		public ItemDescriptionIndexer ItemDescription {
			get { return _ItemDescription; }
			set {_ItemDescription = value; }
		} // ItemDescription

		public partial class ItemDescriptionIndexer {
			internal ItemDescriptionIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.ag(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.h(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemDescriptionIndexer

		private ItemGroupNameIndexer _ItemGroupName;
		public ItemGroupNameIndexer ItemGroupName {
			get { return _ItemGroupName; }
			set {_ItemGroupName = value; }
		} // ItemGroupName

		public partial class ItemGroupNameIndexer {
			internal ItemGroupNameIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.m(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.s(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemGroupNameIndexer

		private ItemGroupIdIndexer _ItemGroupId;
		public ItemGroupIdIndexer ItemGroupId {
			get { return _ItemGroupId; }
			set {_ItemGroupId = value; }
		} // ItemGroupId

		public partial class ItemGroupIdIndexer {
			internal ItemGroupIdIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public string this[int index] {

				get { 
					try {
					string result = ibq31t.a(obj.s(index));
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.m(index, ibq31t.a(value));
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemGroupIdIndexer

		private ItemQuantityIndexer _ItemQuantity;
		public ItemQuantityIndexer ItemQuantity {
			get { return _ItemQuantity; }
			set {_ItemQuantity = value; }
		} // ItemQuantity

		public partial class ItemQuantityIndexer {
			internal ItemQuantityIndexer(Object obj) {
				this.obj = (ibq31az)obj;
			}
			public int this[int index] {

				get { 
					try {
					int result = obj.af(index);
					return result;
					} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
				}
				set {
					try {
						obj.c(index, value);
					} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
				}
			}

		} // end of ItemQuantityIndexer

		/// <summary>
		/// Date of transaction.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Check")]
		[Description("Date of transaction.")]
		public string TransactionDate { 
			get {
				return ibq31t.a(obj.t());
			}
			set {
				try {
					obj.h(ibq31t.a(value));
				} catch (ibq31dt e) { throw new IBizQBCheckException(e); }
			}
		} // TransactionDate

		
		/// <summary>
		/// Sets/Returns the value of a configuration setting.
		/// </summary>
		/// <param name="configurationString">Configuration setting to set or retrieve.</param>
		/// <returns>Current value of configurationString.</returns>
		public string Config(string configurationString) {
			// Returns the setting's current value after the call, so one method both reads and
			// writes configuration.
			try {
				// As in every public method here, only ibq31dt is converted to
				// IBizQBCheckException; other exceptions pass through unchanged.
				return ibq31t.a(obj.av(ibq31t.a(configurationString)));
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // Config
		
		/// <summary>
		/// Returns the value of a special output field that is not represented by a regular property.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>Value of fieldName.</returns>
		public string GetSpecialField(string fieldName) {
			try {
				return ibq31t.a(obj.ao(ibq31t.a(fieldName)));
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // GetSpecialField
		
		/// <summary>
		/// Passes the value of a special input field that is not represented by a regular property.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="newValue">Value to set for fieldName.</param>
		public void SetSpecialField(string fieldName, string newValue) {
			try {
				obj.c(ibq31t.a(fieldName), ibq31t.a(newValue));
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // SetSpecialField
		
		/// <summary>
		/// Insert new check object in database using values of the current properties.
		/// </summary>
		public void Add() {
			try {
				obj.an();
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // Add
		
		/// <summary>
		/// Delete an existing check.
		/// </summary>
		public void Delete() {
			try {
				obj.a9();
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // Delete
		
		/// <summary>
		/// Retrieves the specified check.
		/// </summary>
		/// <param name="id">Id of the check to retrieve.</param>
		public void Get(string id) {
			try {
				obj.ae(ibq31t.a(id));
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // Get
		
		/// <summary>
		/// Resets all properties.
		/// </summary>
		public void Reset() {
			try {
				obj.bc();
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // Reset
		
		/// <summary>
		/// Opens active session or a QuickBooks instance when using an active session is not possible.
		/// </summary>
		public void OpenQBConnection() {
			try {
				obj.bo();
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // OpenQBConnection
		
		/// <summary>
		/// Closes the active session to QuickBooks.
		/// </summary>
		public void CloseQBConnection() {
			try {
				obj.br();
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // CloseQBConnection
		
		/// <summary>
		/// Passes a complete raw record in XML format to the component.
		/// </summary>
		/// <param name="XMLData"><code>XMLData</code> should be a valid Quickbooks Check aggregate.</param>
		public void AXMImport(string XMLData) {
			try {
				obj.ag(ibq31t.a(XMLData));
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // AXMImport
		
		/// <summary>
		/// Returns the most recent record or result set processed by the component.
		/// </summary>
		/// <returns>A well-formed Quickbooks Check aggregate, or result set, in XML format.</returns>
		public string AXMExport() {
			try {
				return ibq31t.a(obj.at());
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // AXMExport
		
		/// <summary>
		/// Exports the component's currently set properties to IBiz.WebArchive.
		/// </summary>
		public void WebExport() {
			try {
				obj.a6();
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // WebExport
		
		/// <summary>
		/// Checks whether the specified QuickBooks message exists and has been processed by QuickBooks.
		/// </summary>
		/// <param name="requestId">Id of the QuickBooks message to check.</param>
		/// <returns>The processing status of the specified message.</returns>
		public string CheckRequestStatus(string requestId) {
			// Only reports on the message with the given id. It does not resend it.
			try {
				return ibq31t.a(obj.an(ibq31t.a(requestId)));
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // CheckRequestStatus
		
		/// <summary>
		/// Retrieves the value of the specified custom field.
		/// </summary>
		/// <param name="fieldName">The name of the custom field.</param>
		/// <returns>A string containing the field's value.</returns>
		public string GetCustomField(string fieldName) {
			try {
				return ibq31t.a(obj.af(ibq31t.a(fieldName)));
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // GetCustomField
		
		/// <summary>
		/// Set the specified custom field in the current check.
		/// </summary>
		/// <param name="fieldName">The name of the custom field to send.</param>
		/// <param name="fieldValue">The value of the custom field.</param>
		public void SetCustomField(string fieldName, string fieldValue) {
			try {
				obj.b(ibq31t.a(fieldName), ibq31t.a(fieldValue));
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // SetCustomField
		
		/// <summary>
		/// Cancel an operation in which control has not yet been returned to the caller.
		/// </summary>
		public void Cancel() {
			try {
				// Meant for a call still in progress, so it is typically invoked from another
				// thread or from an event handler.
				obj.ay();
			} catch (ibq31dt e) { throw new IBizQBCheckException(e);}
		} // Cancel

	} // Check
	// end of Check class
} // namespace nsoftware.IBizQB
