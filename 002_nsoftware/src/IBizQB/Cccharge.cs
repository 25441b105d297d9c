/*
 * Wraps credit card charge transactions in a designer-friendly component whose properties, twenty
 * indexer wrappers and operation methods all forward to one core.ibq31du instance created in the
 * constructor. Every indexer holds a reference to that same instance, so they all read and write
 * one shared set of expense and item lines, addressed by index. Most forwarded calls catch
 * core.ibq31dt and rethrow it wrapped in IBizQBCcchargeException. Callbacks from the core come in
 * through explicit interface methods at the end and become the OnError, OnStatus and OnWarning
 * events. The constructor also runs a license check whose path depends on the init string, where
 * the web request came from and the license usage mode.
 */
namespace nsoftware.IBizQB {
	using core = nsoftware.core;
	using System;
	using System.ComponentModel;

	/// Adds, retrieves and deletes credit card charge transactions in QuickBooks.
	[DefaultEvent("OnWarning")]
	[LicenseProvider(typeof(CcchargeExtraValues))]
	public partial class Cccharge : System.ComponentModel.Component, nsoftware.core.ibq31cn {
		/// <summary>
		/// Holds the License returned by LicenseManager.Validate, but only in the constructor's
		/// last branch; every other branch leaves it null. Dispose releases it and clears it.
		/// </summary>
		private System.ComponentModel.License lob;

		public partial class ExpenseAccountNameIndexer {
			/// <summary>
			/// Reads and writes the entry at index on the shared core object, with strings passed
			/// through ibq31t.a in both directions. Range checking of index is left to the core,
			/// and its ibq31dt failures reach callers as IBizQBCcchargeException.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.c(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.d(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			/// <summary>
			/// Takes object and casts it, so passing anything but a core.ibq31du throws
			/// InvalidCastException here, at construction, rather than on first access.
			/// </summary>
			internal ExpenseAccountNameIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ExpenseAccountIdIndexer {
			/// <summary>
			/// The getter calls a and the setter calls f. The setter picks f(int, string) by
			/// argument type, which is a different overload from the f(int, int) that ItemAmount
			/// writes through.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.a(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.f(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ExpenseAccountIdIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ExpenseAmountIndexer {
			/// <summary>
			/// Integer indexer: the value goes to and from the core unconverted, with no ibq31t.a
			/// step. The setter resolves to b(int, int), not the b(int, string) that ExpenseClassId
			/// uses.
			/// </summary>
			public int this[int index] {
				get { 
					try
					{ return obj.j(index); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.b(index,value); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ExpenseAmountIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ExpenseClassNameIndexer {
			/// <summary>
			/// The getter uses k and the setter uses g. Like every indexer here, it is a thin
			/// pass-through, and all its state lives in the core.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.k(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.g(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ExpenseClassNameIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ExpenseClassIdIndexer {
			/// <summary>
			/// The setter resolves to b(int, string). Only the argument type tells it apart from
			/// the integer b(int, int) behind ExpenseAmount, so changing the value's type would
			/// silently retarget the call.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.d(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.b(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ExpenseClassIdIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ExpenseCustomerNameIndexer {
			/// <summary>
			/// The setter uses a(int, string), an overload distinct from the single-argument
			/// a(string) that PayeeId writes through.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.i(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.a(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ExpenseCustomerNameIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ExpenseCustomerIdIndexer {
			/// <summary>
			/// The setter's c(int, string) differs only by argument type from ItemQuantity's c(int,
			/// int) and from SetSpecialField's c(string, string).
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.b(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.c(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ExpenseCustomerIdIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ExpenseMemoIndexer {
			/// <summary>
			/// The getter uses h and the setter uses e, with the string passed through ibq31t.a
			/// both ways.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.h(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.e(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ExpenseMemoIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemNameIndexer {
			/// <summary>
			/// Item-line name accessor. It addresses the same core object as the expense indexers,
			/// but through a separate getter/setter pair (w and r).
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.w(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.r(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemNameIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemIdIndexer {
			/// <summary>
			/// The setter's j(int, string) shares its name with the integer getter j(int) used by
			/// ExpenseAmount; the two are told apart by parameter count.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.u(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.j(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemIdIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemAmountIndexer {
			/// <summary>
			/// Integer indexer. The setter's f(int, int) is distinct from the f(int, string) used
			/// by ExpenseAccountId.
			/// </summary>
			public int this[int index] {
				get { 
					try
					{ return obj.ae(index); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.f(index,value); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemAmountIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemClassNameIndexer {
			/// <summary>
			/// The getter uses x and the setter uses i, with the string passed through ibq31t.a
			/// both ways.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.x(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.i(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemClassNameIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemClassIdIndexer {
			/// <summary>
			/// The getter uses q(int) and the setter uses l(int, string). The parameterless q() and
			/// single-argument l(int) belong to Amount and ExpenseCount instead.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.q(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.l(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemClassIdIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemCostIndexer {
			/// <summary>
			/// Integer indexer whose setter h(int, int) is a different overload from
			/// ItemDescription's h(int, string) and from TransactionDate's h(string).
			/// </summary>
			public int this[int index] {
				get { 
					try
					{ return obj.aa(index); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.h(index,value); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemCostIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemCustomerNameIndexer {
			/// <summary>
			/// The getter uses ad and the setter uses k(int, string). The one-argument k(int) is
			/// the ExpenseClassName getter, so arity matters here.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.ad(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.k(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemCustomerNameIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemCustomerIdIndexer {
			/// <summary>
			/// The getter uses z and the setter uses p(int, string), with the string passed through
			/// ibq31t.a both ways.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.z(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.p(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemCustomerIdIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemDescriptionIndexer {
			/// <summary>
			/// The getter uses ag(int), while AXMImport calls ag(string). The setter uses h(int,
			/// string).
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.ag(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.h(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemDescriptionIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemGroupNameIndexer {
			/// <summary>
			/// The getter uses m and the setter uses s. ItemGroupId uses the same two names the
			/// other way round.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.m(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.s(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemGroupNameIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemGroupIdIndexer {
			/// <summary>
			/// The getter uses s and the setter uses m, the mirror of ItemGroupName. Swapping one
			/// by mistake would cross the group name and the group id.
			/// </summary>
			public string this[int index] {
				get { 
					try
					{ return nsoftware.core.j2cs.ibq31t.a(obj.s(index)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.m(index,nsoftware.core.j2cs.ibq31t.a(value)); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemGroupIdIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		public partial class ItemQuantityIndexer {
			/// <summary>
			/// Integer indexer whose setter c(int, int) is chosen over the string overloads of c
			/// only by the value's type.
			/// </summary>
			public int this[int index] {
				get { 
					try
					{ return obj.af(index); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
				set {
					try
					{ obj.c(index,value); }
					catch (nsoftware.core.ibq31dt ex) {
						throw new IBizQBCcchargeException(ex);
					}
				}
			}
			
			internal ItemQuantityIndexer(object obj) {
				this.obj = (core.ibq31du)obj;
			}
		}
		
		/// <summary>
		/// Backing fields for the twenty public indexer properties. The constructor fills them all
		/// once, each wrapping the same core object.
		/// </summary>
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

		/// Information about errors during data delivery.
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		/// <summary>
		/// Delegate type for OnError. Its arguments are built by the matching explicit interface
		/// method near the end of the class.
		/// </summary>
		public delegate void OnErrorHandler(object sender, CcchargeErrorEventArgs e);
		
		/// Shows the progress of the QuickBooks connection.
		[Description("Shows the progress of the QuickBooks connection.")]
		public event OnStatusHandler OnStatus;
		/// <summary>
		/// Delegate type for OnStatus, raised with a message string copied from the core callback.
		/// </summary>
		public delegate void OnStatusHandler(object sender, CcchargeStatusEventArgs e);
		
		/// Fired when a warning occurs.
		[Description("Fired when a warning occurs.")]
		public event OnWarningHandler OnWarning;
		/// <summary>
		/// Delegate type for OnWarning, raised with a code and a description.
		/// </summary>
		public delegate void OnWarningHandler(object sender, CcchargeWarningEventArgs e);

		
		/// <summary>
		/// Returns HttpContext.Current, which is null outside an ASP.NET request. Because this is a
		/// separate method, an exception raised while resolving System.Web is thrown at the call
		/// inside GetHttpContext's try block.
		/// </summary>
		private object GetHttpContextBase() {
			return System.Web.HttpContext.Current;
		}
		
		/// <summary>
		/// Turns any exception into null, so callers treat "not in a web request" and "context
		/// unavailable" the same way.
		/// </summary>
		private object GetHttpContext() {
			try
			{
				return GetHttpContextBase();
			}
			catch {
				return null;
			}
		}
		
		private bool FromLocalHostBase() {
			object httpCtx = GetHttpContext();
			
			if (httpCtx != null) {
				try {
					System.Web.HttpContext context = (System.Web.HttpContext) httpCtx;
					// Only AddressList[0] is compared. A request from another of this machine's
					// addresses does not match here and falls through to the prefix test.
					String localHost = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
					if (context.Request.UserHostAddress.Equals(localHost)) {
						return true;
					}
					else if (context.Request.UserHostAddress.StartsWith("127.0.0.")) {
						return true;
					}
				}
				catch (System.Exception) {
				}
				
			}
			return false;
		}
		
      	/// <summary>
      	/// A second catch-all, so the constructor's license branch never sees an exception from
      	/// this check; the result is only true or false.
      	/// </summary>
      	private bool FromLocalHost() {
			try {
				return FromLocalHostBase();
			}
			catch {
				return false;
			}
      	}
		
		
		/// Creates a new Cccharge object.
		public Cccharge() : this((System.ComponentModel.IContainer) null) {
		}


		/// <summary>Creates a new Cccharge object.</summary>
		/// <param name="container">The System.ComponentModel.IContainer that the component belongs to.</param>
		/// <returns>A new Cccharge object.</returns>
		public Cccharge(System.ComponentModel.IContainer container) : this(container, null) {}

		/// <summary>Creates a new Cccharge object.</summary>
		/// <param name="initstr">An initialization string.</param>
		/// <returns>A new Cccharge object.</returns>
		public Cccharge(String initstr) : this((System.ComponentModel.IContainer) null, initstr) {}

		/// <summary>Creates a new Cccharge object.</summary>
		/// <param name="container">The System.ComponentModel.IContainer that the component belongs to.</param>
		/// <param name="initstr">An initialization string.</param>
		/// <returns>A new Cccharge object.</returns>
		public Cccharge(System.ComponentModel.IContainer container, String initstr) {
			// Reset before any branch, so Dispose can tell whether a License object was obtained.
			lob = null;
			String strKey = initstr;
			// Registering with the container makes the container's disposal call Dispose on this
			// component.
			if (container != null) container.Add(this);
			// An ibq31dt thrown anywhere in this block is caught and ignored. Construction then
			// goes on to the license step with whatever had been assigned before the throw.
			try {
				// Passes the component itself for both arguments. The component implements the
				// interfaces whose explicit methods below turn core callbacks into events.
				obj = new core.ibq31du(this, this);
				// Every indexer must be created after obj exists, because each one captures and
				// casts that reference in its own constructor.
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
				// These calls go to the same core members that the AccountName, AccountId, Memo,
				// PayeeName, PayeeId, QBResponseAggregate, QBConnectionString, RefNumber and
				// TransactionDate setters write. Each is set to empty, and the connection mode is
				// set to 0, matching their DefaultValue attributes.
				obj.b(core.j2cs.ibq31t.a(""));
				obj.c(core.j2cs.ibq31t.a(""));
				obj.g(core.j2cs.ibq31t.a(""));
				obj.d(core.j2cs.ibq31t.a(""));
				obj.a(core.j2cs.ibq31t.a(""));
				obj.ai(core.j2cs.ibq31t.a(""));
				obj.ar(core.j2cs.ibq31t.a(""));
				obj.ah(0);
				obj.f(core.j2cs.ibq31t.a(""));
				obj.h(core.j2cs.ibq31t.a(""));
			}
			catch (nsoftware.core.ibq31dt) { }
			
			// The license branches are checked in order. A non-null init string goes to ibq31dy.a
			// with the constant 33. A local-host request does nothing. A web request at runtime
			// validates under a swapped license context. Otherwise Validate runs directly and its
			// License is kept in lob; an invalid license makes Validate throw out of the
			// constructor.
			if (strKey != null) {
					nsoftware.core.ibq31dy.a(33,typeof(Cccharge),strKey);
			}
			else if(FromLocalHost()) { }
			else if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode==System.ComponentModel.LicenseUsageMode.Runtime) {
				// Locks on the LicenseManager type so that concurrent constructors don't
				// interleave their swap and restore of the process-wide CurrentContext.
				lock (typeof(System.ComponentModel.LicenseManager))
				{		
					// Saved so the finally block can put the caller's context back whether or not
					// validation succeeds.
					System.ComponentModel.LicenseContext saveContext = System.ComponentModel.LicenseManager.CurrentContext;
					try {
						// Validate runs under an ibq31cy context instead of the current one, and
						// only for this single call.
						System.ComponentModel.LicenseManager.CurrentContext = new nsoftware.core.ibq31cy();
						// LockContext stops any other code from changing CurrentContext until
						// UnlockContext is called with the same static object.
						System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.Validate(typeof(Cccharge), this);
					}
					catch (System.Exception) {
						// On any validation exception, the type and a zeroed int passed by ref go
						// to ibq31dy.a instead of rethrowing, so construction still finishes.
						int errorDetected = 0;
						nsoftware.core.ibq31dy.a(33,typeof(Cccharge),ref errorDetected);
					}
					finally {
						// Unlocking has to come before the restore on the next line, because
						// LicenseManager refuses to change CurrentContext while it is locked.
						System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.CurrentContext = saveContext;
					}
				}
			}
			else lob = System.ComponentModel.LicenseManager.Validate(typeof(Cccharge),this);
		}

		/// <summary>
		/// Releases the license first, then the core object, then the base Component. The core is
		/// disposed whether disposing is true or false.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Holds no data: the getter returns empty and the setter discards. The Editor attribute
		/// attaches AboutCcchargeTypeEditor to it in the property grid.
		/// </summary>
		[Editor(typeof(AboutCcchargeTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ParenthesizePropertyName(true)]
		public string About {
			get { return ""; }
			set { }
		}

		/// Reference to the bank or credit card company.
		[DefaultValue("")]
		[Browsable(true)]
		[Description("Reference to the bank or credit card company.")]
		[Category("CCCharge")]
		public string AccountName {
			// This getter, like the other plain property getters, has no try block, so an ibq31dt
			// raised by the core reaches the caller unwrapped.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.e());
			}
			set {
				try
				{ obj.b(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// Reference to the bank or credit card company.
		[DefaultValue("")]
		[Browsable(true)]
		[Description("Reference to the bank or credit card company.")]
		[Category("CCCharge")]
		public string AccountId {
			// The getter reads d() and the setter writes c(string). The constructor resets this
			// field to empty.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.d());
			}
			set {
				try
				{ obj.c(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// Amount of transaction.
		[DefaultValue(0)]
		[Browsable(true)]
		[Description("Amount of transaction.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("CCCharge")]
		public int Amount {
			// Read-only here; no setter forwards to the core. Hidden serialization keeps the
			// designer from writing it into generated code.
			get {
				return obj.q();
			}
		}
		
		/// <summary>
		/// Returns the wrapper created in the constructor. Assigning replaces only the wrapper
		/// reference, not the line data held in the core.
		/// </summary>
		public ExpenseAccountNameIndexer ExpenseAccountName {
			get { return _ExpenseAccountName; }
			set { _ExpenseAccountName = value; }
		}
		
		public ExpenseAccountIdIndexer ExpenseAccountId {
			get { return _ExpenseAccountId; }
			set { _ExpenseAccountId = value; }
		}
		
		public ExpenseAmountIndexer ExpenseAmount {
			get { return _ExpenseAmount; }
			set { _ExpenseAmount = value; }
		}
		
		public ExpenseClassNameIndexer ExpenseClassName {
			get { return _ExpenseClassName; }
			set { _ExpenseClassName = value; }
		}
		
		public ExpenseClassIdIndexer ExpenseClassId {
			get { return _ExpenseClassId; }
			set { _ExpenseClassId = value; }
		}
		
		/// Expense line property: Number of expenses.
		[DefaultValue(0)]
		[Browsable(false)]
		[Description("Expense line property: Number of expenses.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("CCCharge")]
		public int ExpenseCount {
			// The getter reads r() and the setter writes l(int). The Expense* indexers address
			// entries by index on this same core object.
			get {
				return obj.r();
			}
			set {
				try
				{ obj.l(value); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		public ExpenseCustomerNameIndexer ExpenseCustomerName {
			get { return _ExpenseCustomerName; }
			set { _ExpenseCustomerName = value; }
		}
		
		public ExpenseCustomerIdIndexer ExpenseCustomerId {
			get { return _ExpenseCustomerId; }
			set { _ExpenseCustomerId = value; }
		}
		
		public ExpenseMemoIndexer ExpenseMemo {
			get { return _ExpenseMemo; }
			set { _ExpenseMemo = value; }
		}
		
		/// An alphanumerical identifier generated by the server.
		[DefaultValue("")]
		[Browsable(false)]
		[Description("An alphanumerical identifier generated by the server.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("CCCharge")]
		public string Id {
			// Read-only pass-through of the core's s() value, hidden from the designer.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.s());
			}
		}
		
		/// Memo to appear on internal reports only.
		[DefaultValue("")]
		[Browsable(true)]
		[Description("Memo to appear on internal reports only.")]
		[Category("CCCharge")]
		public string Memo {
			// The getter reads o() and the setter writes g(string), which the constructor resets
			// to empty.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.o());
			}
			set {
				try
				{ obj.g(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// Reference to entity from whom merchandise was purchased.
		[DefaultValue("")]
		[Browsable(true)]
		[Description("Reference to entity from whom merchandise was purchased.")]
		[Category("CCCharge")]
		public string PayeeName {
			// The setter goes through d(string), one of the fields the constructor clears.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.g());
			}
			set {
				try
				{ obj.d(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// Reference to entity from whom merchandise was purchased.
		[DefaultValue("")]
		[Browsable(true)]
		[Description("Reference to entity from whom merchandise was purchased.")]
		[Category("CCCharge")]
		public string PayeeId {
			// The setter goes through a(string), one of the fields the constructor clears.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.f());
			}
			set {
				try
				{ obj.a(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// The last XML response aggregate received from QuickBooks.
		[DefaultValue("")]
		[Browsable(true)]
		[Description("The last XML response aggregate received from QuickBooks.")]
		[Category("CCCharge")]
		public string QBResponseAggregate {
			// Both readable and writable. The constructor resets it to empty through ai.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.a8());
			}
			set {
				try
				{ obj.ai(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// An aggregate consisting of various QuickBooks connection properties.
		[DefaultValue("")]
		[Browsable(true)]
		[Description("An aggregate consisting of various QuickBooks connection properties.")]
		[Category("CCCharge")]
		public string QBConnectionString {
			// The getter uses bp() and the setter uses ar(string). The constructor clears it.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.bp());
			}
			set {
				try
				{ obj.ar(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// The file currently open in QuickBooks.
		[DefaultValue("")]
		[Browsable(false)]
		[Description("The file currently open in QuickBooks.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("CCCharge")]
		public string QBOpenCompanyFile {
			// Read-only, and hidden from both the property grid and serialization.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.bd());
			}
		}
		
		/// The mode of connection to QuickBooks.
		[DefaultValue(0)]
		[Browsable(true)]
		[Description("The mode of connection to QuickBooks.")]
		[Category("CCCharge")]
		public CcchargeQBConnectionModes QBConnectionMode {
			// The cast turns the core's int into the enum without a range check, so an int that
			// CcchargeQBConnectionModes doesn't name comes back as an unnamed enum value.
			get {
				return (CcchargeQBConnectionModes) obj.bh();
			}
			set {
				try
				{ obj.ah((int) value); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// The Id of the next message to be sent to QuickBooks.
		[DefaultValue("")]
		[Browsable(false)]
		[Description("The Id of the next message to be sent to QuickBooks.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("CCCharge")]
		public string QBRequestId {
			// The getter uses bg() and the setter uses al(string), with the string passed through
			// ibq31t.a both ways.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.bg());
			}
			set {
				try
				{ obj.al(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// The version of QBXML used in the outgoing message.
		[DefaultValue("1.1")]
		[Browsable(false)]
		[Description("The version of QBXML used in the outgoing message.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("CCCharge")]
		public string QBXMLVersion {
			// DefaultValue only tells the designer what counts as the default. The constructor
			// never writes this field, so the starting value is whatever the core holds.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.bm());
			}
			set {
				try
				{ obj.aa(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// Reference number for the transaction.
		[DefaultValue("")]
		[Browsable(true)]
		[Description("Reference number for the transaction.")]
		[Category("CCCharge")]
		public string RefNumber {
			// The setter writes f(string), which the constructor resets to empty.
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.p());
			}
			set {
				try
				{ obj.f(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// <summary>
		/// Exposes the item-name wrapper; like the other indexer properties, its setter swaps only
		/// the wrapper reference.
		/// </summary>
		public ItemNameIndexer ItemName {
			get { return _ItemName; }
			set { _ItemName = value; }
		}
		
		public ItemIdIndexer ItemId {
			get { return _ItemId; }
			set { _ItemId = value; }
		}
		
		public ItemAmountIndexer ItemAmount {
			get { return _ItemAmount; }
			set { _ItemAmount = value; }
		}
		
		public ItemClassNameIndexer ItemClassName {
			get { return _ItemClassName; }
			set { _ItemClassName = value; }
		}
		
		public ItemClassIdIndexer ItemClassId {
			get { return _ItemClassId; }
			set { _ItemClassId = value; }
		}
		
		public ItemCostIndexer ItemCost {
			get { return _ItemCost; }
			set { _ItemCost = value; }
		}
		
		/// Number of line items.
		[DefaultValue(0)]
		[Browsable(false)]
		[Description("Number of line items.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("CCCharge")]
		public int ItemCount {
			// The getter reads ax() and the setter writes o(int). The Item* indexers address
			// entries by index on the same core object.
			get {
				return obj.ax();
			}
			set {
				try
				{ obj.o(value); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		public ItemCustomerNameIndexer ItemCustomerName {
			get { return _ItemCustomerName; }
			set { _ItemCustomerName = value; }
		}
		
		public ItemCustomerIdIndexer ItemCustomerId {
			get { return _ItemCustomerId; }
			set { _ItemCustomerId = value; }
		}
		
		public ItemDescriptionIndexer ItemDescription {
			get { return _ItemDescription; }
			set { _ItemDescription = value; }
		}
		
		public ItemGroupNameIndexer ItemGroupName {
			get { return _ItemGroupName; }
			set { _ItemGroupName = value; }
		}
		
		public ItemGroupIdIndexer ItemGroupId {
			get { return _ItemGroupId; }
			set { _ItemGroupId = value; }
		}
		
		public ItemQuantityIndexer ItemQuantity {
			get { return _ItemQuantity; }
			set { _ItemQuantity = value; }
		}
		
		/// Date of transaction.
		[DefaultValue("")]
		[Browsable(true)]
		[Description("Date of transaction.")]
		[Category("CCCharge")]
		public string TransactionDate {
			// Stored as a string. No date parsing or validation happens here; the value goes
			// straight to h(string).
			get {
				return nsoftware.core.j2cs.ibq31t.a(obj.t());
			}
			set {
				try
				{ obj.h(nsoftware.core.j2cs.ibq31t.a(value)); }
				catch (nsoftware.core.ibq31dt ex) {
					throw new IBizQBCcchargeException(ex);
				}
			}
		}
		
		/// <summary>
		/// Sends the configuration string to av and returns the core's reply, converted back to a
		/// .NET string.
		/// </summary>
		public string Config(string configurationString) {
			try
			{ return nsoftware.core.j2cs.ibq31t.a(obj.av(nsoftware.core.j2cs.ibq31t.a(configurationString))); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Looks up a named field through ao(string) and returns the core's value.
		/// </summary>
		public string GetSpecialField(string fieldName) {
			try
			{ return nsoftware.core.j2cs.ibq31t.a(obj.ao(nsoftware.core.j2cs.ibq31t.a(fieldName))); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Uses the two-string overload c(string, string), told apart from the indexer setters'
		/// c(int, ...) by parameter types.
		/// </summary>
		public void SetSpecialField(string fieldName, string newValue) {
			try
			{ obj.c(nsoftware.core.j2cs.ibq31t.a(fieldName),nsoftware.core.j2cs.ibq31t.a(newValue)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Calls the parameterless an(); CheckRequestStatus calls the an(string) overload instead.
		/// </summary>
		public void Add() {
			try
			{ obj.an(); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Calls a9() on the core and wraps any ibq31dt it throws.
		/// </summary>
		public void Delete() {
			try
			{ obj.a9(); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Passes id to ae(string), an overload separate from the ItemAmount getter ae(int).
		/// </summary>
		public void Get(string id) {
			try
			{ obj.ae(nsoftware.core.j2cs.ibq31t.a(id)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Calls bc() on the core and wraps any ibq31dt it throws.
		/// </summary>
		public void Reset() {
			try
			{ obj.bc(); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Calls bo() on the core; CloseQBConnection calls br().
		/// </summary>
		public void OpenQBConnection() {
			try
			{ obj.bo(); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		public void CloseQBConnection() {
			try
			{ obj.br(); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Sends XMLData to ag(string), which is separate from the ag(int) behind ItemDescription.
		/// </summary>
		public void AXMImport(string XMLData) {
			try
			{ obj.ag(nsoftware.core.j2cs.ibq31t.a(XMLData)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Returns the string produced by at(), converted back through ibq31t.a.
		/// </summary>
		public string AXMExport() {
			try
			{ return nsoftware.core.j2cs.ibq31t.a(obj.at()); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Calls a6() with no arguments and returns nothing to the caller.
		/// </summary>
		public void WebExport() {
			try
			{ obj.a6(); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Passes requestId to an(string) and returns the core's reply as a string.
		/// </summary>
		public string CheckRequestStatus(string requestId) {
			try
			{ return nsoftware.core.j2cs.ibq31t.a(obj.an(nsoftware.core.j2cs.ibq31t.a(requestId))); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Reads a named custom field through af(string), an overload separate from the
		/// ItemQuantity getter af(int).
		/// </summary>
		public string GetCustomField(string fieldName) {
			try
			{ return nsoftware.core.j2cs.ibq31t.a(obj.af(nsoftware.core.j2cs.ibq31t.a(fieldName))); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Uses b(string, string), which differs from the property setter b(string) by arity.
		/// </summary>
		public void SetCustomField(string fieldName, string fieldValue) {
			try
			{ obj.b(nsoftware.core.j2cs.ibq31t.a(fieldName),nsoftware.core.j2cs.ibq31t.a(fieldValue)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}


		/// <summary>
		/// Calls ay() on the core and wraps any ibq31dt it throws.
		/// </summary>
		public void Cancel() {
			try
			{ obj.ay(); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBCcchargeException(ex);
			}
		}

		#region Event Handlers
		/// <summary>
		/// Builds the arguments only when a handler is attached. Exceptions thrown by handlers are
		/// swallowed, so they never travel back into the core that raised the callback.
		/// </summary>
		void nsoftware.core.ibq31cn.a(int errorCode, core.j2cs.ibq31t description) {
			if (OnError != null) {
				CcchargeErrorEventArgs e = new CcchargeErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = nsoftware.core.j2cs.ibq31t.a(description);
				try {
					OnError(this, e);
				}
				catch {
				}
			}
		}
		
		/// <summary>
		/// Status callback: the message is converted to a .NET string and handed to OnStatus
		/// subscribers, and their exceptions are swallowed.
		/// </summary>
		void nsoftware.core.ibq31v.a(core.j2cs.ibq31t message) {
			if (OnStatus != null) {
				CcchargeStatusEventArgs e = new CcchargeStatusEventArgs();
				e._Message = nsoftware.core.j2cs.ibq31t.a(message);
				try {
					OnStatus(this, e);
				}
				catch {
				}
			}
		}
		
		/// <summary>
		/// A second overload of ibq31v.a, told apart from the status one by its extra int. It maps
		/// to OnWarning, with subscriber exceptions swallowed in the same way.
		/// </summary>
		void nsoftware.core.ibq31v.a(int code, core.j2cs.ibq31t description) {
			if (OnWarning != null) {
				CcchargeWarningEventArgs e = new CcchargeWarningEventArgs();
				e._Code = code;
				e._Description = nsoftware.core.j2cs.ibq31t.a(description);
				try {
					OnWarning(this, e);
				}
				catch {
				}
			}
		}

		#endregion // Event Handlers
		/// <summary>
		/// One static object shared by every instance. LockContext and UnlockContext have to
		/// receive this same reference, or the unlock fails.
		/// </summary>
		private static readonly object licenseManagerLock = new object();

	}
}
