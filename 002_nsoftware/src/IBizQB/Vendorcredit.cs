/*
 * Exposes one vendor credit record as a designer-visible component: header fields are plain
 * properties, and expense and item lines are per-field indexer objects, all forwarding to the
 * single _innerobj created in the constructor. Strings pass through ibq31t.a on the way in and on
 * the way out. An ibq31dt thrown by _innerobj is rethrown as IBizQBVendorcreditException, and
 * other exception types are not wrapped. The constructor also runs a license step whose branch
 * depends on the initialization string, on whether a web request comes from the local machine, and
 * on the license usage mode. Dispose releases the stored license and then _innerobj.
 */
namespace nsoftware.IBizQB {
using nsoftware.core;
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.CompilerServices;

/// <summary>The Vendorcredit component.</summary>
[System.ComponentModel.DefaultEventAttribute("OnWarning")]
[System.ComponentModel.LicenseProviderAttribute(typeof(nsoftware.IBizQB.VendorcreditExtraValues))]
public class Vendorcredit : System.ComponentModel.Component, nsoftware.core.ibq31co {
	/// <summary>
	/// Holds the License returned by LicenseManager.Validate, but only on the constructor's last
	/// branch. It stays null when an initialization string is given, when the request is local, or
	/// on the web-runtime path, and Dispose releases it only when it is set.
	/// </summary>
	private System.ComponentModel.License lob;

	/// <summary>
	/// HttpContext.Current is null outside an ASP.NET request, so this also returns null there.
	/// Keeping the access in its own method lets GetHttpContext catch any failure of it in one
	/// place.
	/// </summary>
	private Object GetHttpContextBase() {
		object HttpContextV = System.Web.HttpContext.Current;
                return HttpContextV;
	}

	private Object GetHttpContext() {
		try {
			// Any exception becomes null, so callers treat "context could not be read" the same as
			// "no context" and take the non-web path in both cases.
			return GetHttpContextBase();
		} catch{ 
			return null;
		}
	}

	/// <summary>
	/// Counts the current web request as local when the client address text equals the first
	/// address the host name resolves to, or starts with the loopback prefix. With no web context
	/// it returns false.
	/// </summary>
	private bool FromLocalHostBase() {
		object HttpContextV = GetHttpContext();
		if (HttpContextV != null) {
			try {
				System.Web.HttpContext ctx = (System.Web.HttpContext)HttpContextV;
				// Only AddressList[0] is compared, so on a machine whose name resolves to several
				// addresses, a client using any address other than the first does not match here.
				string localhostip = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
				// Equals is an exact, case-sensitive comparison, so the two address texts must
				// match character for character. The prefix test accepts any client address whose
				// text begins with the loopback prefix.
				if (ctx.Request.UserHostAddress.Equals(localhostip)) return true;
				else if (ctx.Request.UserHostAddress.StartsWith("127.0.0.")) return true;
			} catch (Exception) {}
		}
		// Also reached when name resolution, the cast or the request access throws, because the
		// catch above discards those exceptions.
		return false;
	}

	/// <summary>
	/// A second catch-all, so this check can only return true or false and can never make the
	/// constructor's license branch throw.
	/// </summary>
	private bool FromLocalHost() {
		try {
			return FromLocalHostBase();
		} catch {}
		return false;
	}

	/// <summary>Vendorcredit class constructor.</summary>
	public Vendorcredit() : this(null, null) {
	}

	/// <summary>Vendorcredit class constructor with IContainer parameter.</summary>
	public Vendorcredit(System.ComponentModel.IContainer container) : 
			this(container,null) {
	}

	/// <summary>Vendorcredit class constructor with initialization string parameter.</summary>
	public Vendorcredit(String initstr) : this(null, initstr) {
	}

	/// <summary>Vendorcredit class constructor with IContainer and initialization string parameters.</summary>
	public Vendorcredit(System.ComponentModel.IContainer container, String initstr) {
		// The initialization string is kept until after setup, because it selects the license
		// branch below.
		String dt = initstr;
		// Adding to the container lets the container's own Dispose dispose this component too,
		// which runs the Dispose override below.
		if (container != null) {
			container.Add(this);
		}

		// If any step here throws ibq31dt, the remaining steps in the block are skipped silently
		// and construction continues with the license check.
		try {
			// The component passes itself twice into the one inner object. Every property, indexer
			// and method below forwards to this same instance, so header and line values share one
			// state.
			_innerobj = new nsoftware.core.ibq31au(this, this);
			// Each indexer is built over the same _innerobj. Replacing one later through its
			// public setter changes only which object that single property forwards to.
			ExpenseAccountName = new ExpenseAccountNameIndexer(_innerobj);
			ExpenseAccountId = new ExpenseAccountIdIndexer(_innerobj);
			ExpenseAmount = new ExpenseAmountIndexer(_innerobj);
			ExpenseClassName = new ExpenseClassNameIndexer(_innerobj);
			ExpenseClassId = new ExpenseClassIdIndexer(_innerobj);
			ExpenseCustomerName = new ExpenseCustomerNameIndexer(_innerobj);
			ExpenseCustomerId = new ExpenseCustomerIdIndexer(_innerobj);
			ExpenseMemo = new ExpenseMemoIndexer(_innerobj);
			ItemName = new ItemNameIndexer(_innerobj);
			ItemId = new ItemIdIndexer(_innerobj);
			ItemAmount = new ItemAmountIndexer(_innerobj);
			ItemClassName = new ItemClassNameIndexer(_innerobj);
			ItemClassId = new ItemClassIdIndexer(_innerobj);
			ItemCost = new ItemCostIndexer(_innerobj);
			ItemCustomerName = new ItemCustomerNameIndexer(_innerobj);
			ItemCustomerId = new ItemCustomerIdIndexer(_innerobj);
			ItemDescription = new ItemDescriptionIndexer(_innerobj);
			ItemGroupName = new ItemGroupNameIndexer(_innerobj);
			ItemGroupId = new ItemGroupIdIndexer(_innerobj);
			ItemQuantity = new ItemQuantityIndexer(_innerobj);
			// These calls go through the same members the Memo, QBResponseAggregate,
			// QBConnectionString, QBConnectionMode, RefNumber, TransactionDate, VendorName and
			// VendorId setters use (g, ai, ar, ah, f, h, d, e). Each member starts from ibq31t.a
			// of an empty string, or 0 for the mode.
			_innerobj.g(nsoftware.core.j2cs.ibq31t.a(""));
			_innerobj.ai(nsoftware.core.j2cs.ibq31t.a(""));
			_innerobj.ar(nsoftware.core.j2cs.ibq31t.a(""));
			_innerobj.ah(0);
			_innerobj.f(nsoftware.core.j2cs.ibq31t.a(""));
			_innerobj.h(nsoftware.core.j2cs.ibq31t.a(""));
			_innerobj.d(nsoftware.core.j2cs.ibq31t.a(""));
			_innerobj.e(nsoftware.core.j2cs.ibq31t.a(""));
		} catch (ibq31dt) {
		}

		// Branch order: a non-null initialization string goes to ibq31dy.a with the code 41 and
		// this type. Otherwise a local request skips validation. Otherwise the web-runtime path or
		// the plain Validate path runs.
		if (dt != null) {
			nsoftware.core.ibq31dy.a(41, typeof(nsoftware.IBizQB.Vendorcredit), dt);
		} else if (!FromLocalHost()) {
			// The custom-context path needs both a live request context and Runtime usage mode. At
			// design time, or outside a request, the else branch validates with whatever context
			// is current.
			if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
				// CurrentContext is process-wide and is swapped and restored below. Locking on the
				// LicenseManager type keeps concurrent constructors in this process from restoring
				// each other's context mid-check.
				lock (typeof(System.ComponentModel.LicenseManager)) {
					// Saved first so the finally block can put it back even when validation
					// throws.
					System.ComponentModel.LicenseContext oldContext = System.ComponentModel.LicenseManager.CurrentContext;
					try {
						System.ComponentModel.LicenseManager.CurrentContext = new nsoftware.core.ibq31cy();
						// LockContext with the shared static licenseManagerLock blocks other code
						// from changing CurrentContext until the matching UnlockContext in
						// finally. UnlockContext must receive that same object.
						System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
						// On this path the returned License is discarded, so lob remains null and
						// Dispose has nothing to release.
						System.ComponentModel.LicenseManager.Validate(typeof(nsoftware.IBizQB.Vendorcredit), this);
					} catch (Exception) {
						// A validation failure is not rethrown here. Instead ibq31dy.a receives
						// code 41, this type, and a result code that starts at 0 and is passed by
						// reference.
						int resultCode = 0;
						nsoftware.core.ibq31dy.a(41, typeof(nsoftware.IBizQB.Vendorcredit), ref resultCode);
					} finally {
						// Unlocking must come before restoring the context, because LicenseManager
						// rejects setting CurrentContext while it is locked. Swapping these two
						// lines would throw from the finally block.
						System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.CurrentContext = oldContext;
					}
				}
			} else {
				// Outside the web-runtime case, LicenseManager.Validate(Type, object) throws
				// LicenseException when no valid license is found, and that exception leaves the
				// constructor.
				lob = System.ComponentModel.LicenseManager.Validate(typeof(nsoftware.IBizQB.Vendorcredit), this);
			}
		}
	}

	/// <summary>Clean up resources.</summary>
	protected override void Dispose(bool disposing) {
		// Setting the field to null after disposing means a second Dispose call will not release
		// the same license twice.
		if (lob != null) {
			lob.Dispose();
			lob = null;
		}
		// The inner object is disposed on every call, whether disposing is true or false.
		// base.Dispose then runs Component's own cleanup, including removal from its container.
		_innerobj.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>Opens the about box at design time.</summary>
	[System.ComponentModel.ParenthesizePropertyName(true)]
	[System.ComponentModel.EditorAttribute(typeof(nsoftware.IBizQB.AboutVendorcreditTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public string About {
		get {
			string retval = "";
			
			return retval;
		}
		set {}
	}

	/// <summary>Information about errors during data delivery.</summary>
	[System.ComponentModel.Description("Information about errors during data delivery.")]
	public event OnErrorHandler OnError;
	/// <summary>
	/// Args are built only when a handler is attached, with the description converted through
	/// ibq31t.a. An exception from a handler is caught and dropped, so it never reaches the code
	/// that raised the error.
	/// </summary>
	private void FireError(int errorCode, nsoftware.core.j2cs.ibq31t description) {
		if(OnError != null) {
			VendorcreditErrorEventArgs e = new VendorcreditErrorEventArgs();
			e._ErrorCode = errorCode;
			e._Description = nsoftware.core.j2cs.ibq31t.a(description);
			try {
				OnError(this, e);
			} catch {
			}
		}
	}

	/// <summary>Shows the progress of the QuickBooks connection.</summary>
	[System.ComponentModel.Description("Shows the progress of the QuickBooks connection.")]
	public event OnStatusHandler OnStatus;
	/// <summary>
	/// As an explicit interface implementation, this is callable only through an ibq31v reference;
	/// the constructor handed this component to ibq31au. It raises OnStatus, and any exception a
	/// subscriber throws is discarded.
	/// </summary>
	void nsoftware.core.ibq31v.a(nsoftware.core.j2cs.ibq31t message) {
		if(OnStatus != null) {
			VendorcreditStatusEventArgs e = new VendorcreditStatusEventArgs();
			e._Message = nsoftware.core.j2cs.ibq31t.a(message);
			try {
				OnStatus(this, e);
			} catch {
			}
		}
	}
	/// <summary>Fired when a warning occurs.</summary>
	[System.ComponentModel.Description("Fired when a warning occurs.")]
	public event OnWarningHandler OnWarning;
	/// <summary>
	/// Overload with a numeric code that raises OnWarning instead. The code is copied unchanged,
	/// the description is converted through ibq31t.a, and handler exceptions are swallowed in the
	/// same way.
	/// </summary>
	void nsoftware.core.ibq31v.a(int code, nsoftware.core.j2cs.ibq31t description) {
		if(OnWarning != null) {
			VendorcreditWarningEventArgs e = new VendorcreditWarningEventArgs();
			e._Code = code;
			e._Description = nsoftware.core.j2cs.ibq31t.a(description);
			try {
				OnWarning(this, e);
			} catch {
			}
		}
	}

	/// <summary>Amount of transaction.</summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue(0)]
	[System.ComponentModel.Description("Amount of transaction.")]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int Amount {
		// Read-only, and unlike most getters it has no ibq31dt wrapping, so any exception from
		// _innerobj.q reaches the caller unchanged.
		get {
			int retval = _innerobj.q();

			return retval;
		}
	}

	/// <summary>
	/// Backing field set once by the constructor. It is null only if construction's setup block
	/// threw before reaching that assignment.
	/// </summary>
	private ExpenseAccountNameIndexer _ExpenseAccountName;
	public ExpenseAccountNameIndexer ExpenseAccountName {
		get {
			ExpenseAccountNameIndexer retval = _ExpenseAccountName;

			return retval;
		}
		set {
			_ExpenseAccountName = value;
		}
	}

	/// <summary>
	/// The index is passed through untouched, with no range check in this class. Reads go through
	/// c(index) and writes through d(index, value), and strings are converted through ibq31t.a in
	/// both directions.
	/// </summary>
	public class ExpenseAccountNameIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ExpenseAccountNameIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.c(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.d(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	/// <summary>
	/// Public setter replaces only this reference. It leaves _innerobj and the other indexers
	/// untouched.
	/// </summary>
	private ExpenseAccountIdIndexer _ExpenseAccountId;
	public ExpenseAccountIdIndexer ExpenseAccountId {
		get {
			ExpenseAccountIdIndexer retval = _ExpenseAccountId;

			return retval;
		}
		set {
			_ExpenseAccountId = value;
		}
	}

	/// <summary>
	/// Same pattern as the account-name indexer, but reads use a(index) and writes use f(index,
	/// value).
	/// </summary>
	public class ExpenseAccountIdIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ExpenseAccountIdIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.a(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.f(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ExpenseAmountIndexer _ExpenseAmount;
	public ExpenseAmountIndexer ExpenseAmount {
		get {
			ExpenseAmountIndexer retval = _ExpenseAmount;

			return retval;
		}
		set {
			_ExpenseAmount = value;
		}
	}

	/// <summary>
	/// Integer values move straight between caller and _innerobj without ibq31t.a conversion. Reads
	/// use j(index) and writes use b(index, value).
	/// </summary>
	public class ExpenseAmountIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ExpenseAmountIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public int this[int index] {
			get {
				try {
					return _innerobj.j(index);
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.b(index, value);
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ExpenseClassNameIndexer _ExpenseClassName;
	public ExpenseClassNameIndexer ExpenseClassName {
		get {
			ExpenseClassNameIndexer retval = _ExpenseClassName;

			return retval;
		}
		set {
			_ExpenseClassName = value;
		}
	}

	/// <summary>
	/// Reads use k(index) and writes use g(index, value). The string overload g(value) used by Memo
	/// is a different member.
	/// </summary>
	public class ExpenseClassNameIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ExpenseClassNameIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.k(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.g(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ExpenseClassIdIndexer _ExpenseClassId;
	public ExpenseClassIdIndexer ExpenseClassId {
		get {
			ExpenseClassIdIndexer retval = _ExpenseClassId;

			return retval;
		}
		set {
			_ExpenseClassId = value;
		}
	}

	/// <summary>
	/// Reads use d(index) and writes use b(index, value), the string overload, distinct from the
	/// int b used by ExpenseAmountIndexer.
	/// </summary>
	public class ExpenseClassIdIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ExpenseClassIdIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.d(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.b(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	/// <summary>Number of expenses.</summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue(0)]
	[System.ComponentModel.Description("Expense line property: Number of expenses.")]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int ExpenseCount {
		get {
			// Count comes from r() and is written through l(value). Only the setter wraps ibq31dt;
			// a failing read propagates as it is.
			int retval = _innerobj.r();

			return retval;
		}
		set {
			try {
				_innerobj.l(value);
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	private ExpenseCustomerNameIndexer _ExpenseCustomerName;
	public ExpenseCustomerNameIndexer ExpenseCustomerName {
		get {
			ExpenseCustomerNameIndexer retval = _ExpenseCustomerName;

			return retval;
		}
		set {
			_ExpenseCustomerName = value;
		}
	}

	/// <summary>
	/// Reads use i(index) and writes use a(index, value).
	/// </summary>
	public class ExpenseCustomerNameIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ExpenseCustomerNameIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.i(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.a(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ExpenseCustomerIdIndexer _ExpenseCustomerId;
	public ExpenseCustomerIdIndexer ExpenseCustomerId {
		get {
			ExpenseCustomerIdIndexer retval = _ExpenseCustomerId;

			return retval;
		}
		set {
			_ExpenseCustomerId = value;
		}
	}

	/// <summary>
	/// Reads use b(index) and writes use c(index, value).
	/// </summary>
	public class ExpenseCustomerIdIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ExpenseCustomerIdIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.b(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.c(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ExpenseMemoIndexer _ExpenseMemo;
	public ExpenseMemoIndexer ExpenseMemo {
		get {
			ExpenseMemoIndexer retval = _ExpenseMemo;

			return retval;
		}
		set {
			_ExpenseMemo = value;
		}
	}

	/// <summary>
	/// Reads use h(index) and writes use e(index, value).
	/// </summary>
	public class ExpenseMemoIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ExpenseMemoIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.h(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.e(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	/// <summary>An alphanumerical identifier generated by the server.</summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("")]
	[System.ComponentModel.Description("An alphanumerical identifier generated by the server.")]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string Id {
		get {
			// Read-only. The string comes from s(), which has no parameter and is separate from
			// s(int) used by ItemGroupIdIndexer.
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.s());

			return retval;
		}
	}

	/// <summary>Memo to appear on internal reports only.</summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("")]
	[System.ComponentModel.Description("Memo to appear on internal reports only.")]
	public string Memo {
		get {
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.o());

			return retval;
		}
		set {
			try {
				// Same member g the constructor calls to set the initial value, so assigning here
				// overwrites that initial value.
				_innerobj.g(nsoftware.core.j2cs.ibq31t.a(value));
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	/// <summary>The last XML response aggregate received from QuickBooks.</summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("")]
	[System.ComponentModel.Description("The last XML response aggregate received from QuickBooks.")]
	public string QBResponseAggregate {
		get {
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.a8());

			return retval;
		}
		set {
			try {
				// Writable as well as readable: ai receives the converted text, and the getter
				// reads through a8().
				_innerobj.ai(nsoftware.core.j2cs.ibq31t.a(value));
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	/// <summary>An aggregate consisting of various QuickBooks connection properties.</summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("")]
	[System.ComponentModel.Description("An aggregate consisting of various QuickBooks connection properties.")]
	public string QBConnectionString {
		get {
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.bp());

			return retval;
		}
		set {
			try {
				// Read through bp() and written through ar, the member the constructor also uses
				// to set its initial value.
				_innerobj.ar(nsoftware.core.j2cs.ibq31t.a(value));
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	/// <summary>The file currently open in QuickBooks.</summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("")]
	[System.ComponentModel.Description("The file currently open in QuickBooks.")]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string QBOpenCompanyFile {
		get {
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.bd());

			return retval;
		}
	}

	/// <summary>The mode of connection to QuickBooks.</summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue(VendorcreditQBConnectionModes.qbcmDefault)]
	[System.ComponentModel.Description("The mode of connection to QuickBooks.")]
	public VendorcreditQBConnectionModes QBConnectionMode {
		get {
			// The integer from bh() is cast without checking, so a number with no matching enum
			// member still comes back as that raw number.
			VendorcreditQBConnectionModes retval = (VendorcreditQBConnectionModes)_innerobj.bh();

			return retval;
		}
		set {
			try {
				// Passes the enum's underlying integer, so (int)value is what _innerobj stores and
				// bh() later returns.
				_innerobj.ah((int)value);
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	/// <summary>The Id of the next message to be sent to QuickBooks.</summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("")]
	[System.ComponentModel.Description("The Id of the next message to be sent to QuickBooks.")]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string QBRequestId {
		get {
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.bg());

			return retval;
		}
		set {
			try {
				// Written through al and read through bg(). Neither the constructor nor any other
				// shown member sets it.
				_innerobj.al(nsoftware.core.j2cs.ibq31t.a(value));
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	/// <summary>The version of QBXML used in the outgoing message.</summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("1.1")]
	[System.ComponentModel.Description("The version of QBXML used in the outgoing message.")]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public string QBXMLVersion {
		// The DefaultValue attribute only guides designer serialization. The constructor never
		// sets this property, so the starting value is whatever bm() returns.
		get {
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.bm());

			return retval;
		}
		set {
			try {
				_innerobj.aa(nsoftware.core.j2cs.ibq31t.a(value));
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	/// <summary>Reference number for the transaction.</summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("")]
	[System.ComponentModel.Description("Reference number for the transaction.")]
	public string RefNumber {
		get {
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.p());

			return retval;
		}
		set {
			try {
				// Uses f(string), which differs from the f(int, string) and f(int, int) overloads
				// used by the account-id and item-amount indexers.
				_innerobj.f(nsoftware.core.j2cs.ibq31t.a(value));
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	private ItemNameIndexer _ItemName;
	public ItemNameIndexer ItemName {
		get {
			ItemNameIndexer retval = _ItemName;

			return retval;
		}
		set {
			_ItemName = value;
		}
	}

	/// <summary>
	/// Reads use w(index) and writes use r(index, value). The parameterless r() returns
	/// ExpenseCount instead.
	/// </summary>
	public class ItemNameIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemNameIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.w(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.r(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ItemIdIndexer _ItemId;
	public ItemIdIndexer ItemId {
		get {
			ItemIdIndexer retval = _ItemId;

			return retval;
		}
		set {
			_ItemId = value;
		}
	}

	/// <summary>
	/// Reads use u(index) and writes use j(index, value), the string form, unlike the int j(index)
	/// read by ExpenseAmountIndexer.
	/// </summary>
	public class ItemIdIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemIdIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.u(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.j(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ItemAmountIndexer _ItemAmount;
	public ItemAmountIndexer ItemAmount {
		get {
			ItemAmountIndexer retval = _ItemAmount;

			return retval;
		}
		set {
			_ItemAmount = value;
		}
	}

	/// <summary>
	/// Integer lines without conversion: reads use ae(index) and writes use f(index, value).
	/// </summary>
	public class ItemAmountIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemAmountIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public int this[int index] {
			get {
				try {
					return _innerobj.ae(index);
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.f(index, value);
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ItemClassNameIndexer _ItemClassName;
	public ItemClassNameIndexer ItemClassName {
		get {
			ItemClassNameIndexer retval = _ItemClassName;

			return retval;
		}
		set {
			_ItemClassName = value;
		}
	}

	/// <summary>
	/// Reads use x(index) and writes use i(index, value).
	/// </summary>
	public class ItemClassNameIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemClassNameIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.x(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.i(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ItemClassIdIndexer _ItemClassId;
	public ItemClassIdIndexer ItemClassId {
		get {
			ItemClassIdIndexer retval = _ItemClassId;

			return retval;
		}
		set {
			_ItemClassId = value;
		}
	}

	/// <summary>
	/// Reads use q(index) and writes use l(index, value). The parameterless q() supplies Amount,
	/// and l(value) sets ExpenseCount.
	/// </summary>
	public class ItemClassIdIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemClassIdIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.q(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.l(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ItemCostIndexer _ItemCost;
	public ItemCostIndexer ItemCost {
		get {
			ItemCostIndexer retval = _ItemCost;

			return retval;
		}
		set {
			_ItemCost = value;
		}
	}

	/// <summary>
	/// Integer values pass unconverted: reads use aa(index) and writes use h(index, value). The
	/// string aa sets QBXMLVersion.
	/// </summary>
	public class ItemCostIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemCostIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public int this[int index] {
			get {
				try {
					return _innerobj.aa(index);
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.h(index, value);
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	/// <summary>Number of line items.</summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue(0)]
	[System.ComponentModel.Description("Number of line items.")]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int ItemCount {
		get {
			// Read through ax() and written through o(value). As with ExpenseCount, only the
			// setter wraps ibq31dt.
			int retval = _innerobj.ax();

			return retval;
		}
		set {
			try {
				_innerobj.o(value);
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	private ItemCustomerNameIndexer _ItemCustomerName;
	public ItemCustomerNameIndexer ItemCustomerName {
		get {
			ItemCustomerNameIndexer retval = _ItemCustomerName;

			return retval;
		}
		set {
			_ItemCustomerName = value;
		}
	}

	/// <summary>
	/// Reads use ad(index) and writes use k(index, value).
	/// </summary>
	public class ItemCustomerNameIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemCustomerNameIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.ad(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.k(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ItemCustomerIdIndexer _ItemCustomerId;
	public ItemCustomerIdIndexer ItemCustomerId {
		get {
			ItemCustomerIdIndexer retval = _ItemCustomerId;

			return retval;
		}
		set {
			_ItemCustomerId = value;
		}
	}

	/// <summary>
	/// Reads use z(index) and writes use p(index, value).
	/// </summary>
	public class ItemCustomerIdIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemCustomerIdIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.z(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.p(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ItemDescriptionIndexer _ItemDescription;
	public ItemDescriptionIndexer ItemDescription {
		get {
			ItemDescriptionIndexer retval = _ItemDescription;

			return retval;
		}
		set {
			_ItemDescription = value;
		}
	}

	/// <summary>
	/// Reads use ag(index) and writes use h(index, value), the string form, not the int one used by
	/// ItemCostIndexer.
	/// </summary>
	public class ItemDescriptionIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemDescriptionIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.ag(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.h(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ItemGroupNameIndexer _ItemGroupName;
	public ItemGroupNameIndexer ItemGroupName {
		get {
			ItemGroupNameIndexer retval = _ItemGroupName;

			return retval;
		}
		set {
			_ItemGroupName = value;
		}
	}

	/// <summary>
	/// Reads use m(index) and writes use s(index, value).
	/// </summary>
	public class ItemGroupNameIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemGroupNameIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.m(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.s(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ItemGroupIdIndexer _ItemGroupId;
	public ItemGroupIdIndexer ItemGroupId {
		get {
			ItemGroupIdIndexer retval = _ItemGroupId;

			return retval;
		}
		set {
			_ItemGroupId = value;
		}
	}

	/// <summary>
	/// Reads use s(index) and writes use m(index, value), the reverse pairing of
	/// ItemGroupNameIndexer.
	/// </summary>
	public class ItemGroupIdIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemGroupIdIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(_innerobj.s(index));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.m(index, nsoftware.core.j2cs.ibq31t.a(value));
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	private ItemQuantityIndexer _ItemQuantity;
	public ItemQuantityIndexer ItemQuantity {
		get {
			ItemQuantityIndexer retval = _ItemQuantity;

			return retval;
		}
		set {
			_ItemQuantity = value;
		}
	}

	/// <summary>
	/// Integer values without conversion: reads use af(index) and writes use c(index, value).
	/// </summary>
	public class ItemQuantityIndexer {
		private nsoftware.core.ibq31au _innerobj;
		internal ItemQuantityIndexer(object obj) {
			_innerobj = (nsoftware.core.ibq31au)obj;
		}
		public int this[int index] {
			get {
				try {
					return _innerobj.af(index);
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}

			set {
				try {
					_innerobj.c(index, value);
				} catch (ibq31dt _ex) {
					throw new IBizQBVendorcreditException(_ex);
				}
			}
		}
	}

	/// <summary>Date of transaction.</summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("")]
	[System.ComponentModel.Description("Date of transaction.")]
	public string TransactionDate {
		get {
			// The text is forwarded as given through h. This class checks no date format, so
			// whatever _innerobj accepts or rejects decides validity.
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.t());

			return retval;
		}
		set {
			try {
				_innerobj.h(nsoftware.core.j2cs.ibq31t.a(value));
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	/// <summary>Reference to the vendor for this transaction.</summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("")]
	[System.ComponentModel.Description("Reference to the vendor for this transaction.")]
	public string VendorName {
		get {
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.k());

			return retval;
		}
		set {
			try {
				// Uses d(string), which the constructor also calls for the initial value. It is
				// separate from d(int) and d(int, string) used by the indexers.
				_innerobj.d(nsoftware.core.j2cs.ibq31t.a(value));
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	/// <summary>Reference to the vendor for this transaction.</summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("VendorCredit")]
	[System.ComponentModel.DefaultValue("")]
	[System.ComponentModel.Description("Reference to the vendor for this transaction.")]
	public string VendorId {
		get {
			string retval = nsoftware.core.j2cs.ibq31t.a(_innerobj.g());

			return retval;
		}
		set {
			try {
				// Uses e(string), which the constructor also calls. The getter reads through g(),
				// not through the string-taking g.
				_innerobj.e(nsoftware.core.j2cs.ibq31t.a(value));
			} catch (ibq31dt _ex) {
				throw new IBizQBVendorcreditException(_ex);
			}
		}
	}

	/// <summary>Configures the Component behavior.</summary>
	/// <param name="configurationString">The configuration setting.</param>
	public string Config(string configurationString) {
		try {
			// Converts the setting string in, passes it to av, and converts the reply back out. An
			// ibq31dt becomes IBizQBVendorcreditException.
			return nsoftware.core.j2cs.ibq31t.a(_innerobj.av(nsoftware.core.j2cs.ibq31t.a(configurationString)));
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Gets the value of a special field.</summary>
	/// <param name="fieldName">The name of the field to retrieve.</param>
	public string GetSpecialField(string fieldName) {
		try {
			// Field name converted and passed to ao; the converted result is returned.
			return nsoftware.core.j2cs.ibq31t.a(_innerobj.ao(nsoftware.core.j2cs.ibq31t.a(fieldName)));
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Sets the value of a special field.</summary>
	/// <param name="fieldName">The name of the field to alter.</param>
	/// <param name="newValue">The new value of the selected field.</param>
	public void SetSpecialField(string fieldName, string newValue) {
		try {
			// Uses the two-string c overload, distinct from c(int, string) and c(int, int) used by
			// the indexers.
			_innerobj.c(nsoftware.core.j2cs.ibq31t.a(fieldName), nsoftware.core.j2cs.ibq31t.a(newValue));
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Adds the loaded VendorCredit record to QuickBooks.</summary>
	public void Add() { 
		try {
			// Calls an(), the parameterless overload. The string overload an(requestId) backs
			// CheckRequestStatus instead.
			_innerobj.an();
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Deletes a VendorCredit record from QuickBooks.</summary>
	public void Delete() {
		try {
			// Forwards to a9 with no arguments, so which record is affected depends on state
			// already held in _innerobj.
			_innerobj.a9();
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Gets a specific VendorCredit record from QuickBooks.</summary>
	/// <param name="id">The QuickBooks ID of the record desired.</param>
	public void Get(string id) {
		try {
			// Converted id goes to ae(string), a different overload from ae(int) read by
			// ItemAmountIndexer.
			_innerobj.ae(nsoftware.core.j2cs.ibq31t.a(id));
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Resets the component.</summary>
	public void Reset() {
		try {
			// Forwards to bc. Any ibq31dt is rethrown wrapped, like the other methods.
			_innerobj.bc();
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Opens the QuickBooks connection.</summary>
	public void OpenQBConnection() {
		try {
			// Forwards to bo. The matching CloseQBConnection forwards to br.
			_innerobj.bo();
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Closes the QuickBooks connection.</summary>
	public void CloseQBConnection() {
		try {
			// Forwards to br, with the same exception wrapping as OpenQBConnection.
			_innerobj.br();
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Imports QBXML data.</summary>
	/// <param name="XMLData">String containing QBXML data.</param>
	public void AXMImport(string XMLData) {
		try {
			// XML text converted and passed to ag(string), distinct from ag(int) used by
			// ItemDescriptionIndexer.
			_innerobj.ag(nsoftware.core.j2cs.ibq31t.a(XMLData));
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Exports QBXML data.</summary>
	/// <returns>The exported QBXML data.</returns>
	public string AXMExport() {
		try {
			// Result of at() converted back through ibq31t.a before returning.
			return nsoftware.core.j2cs.ibq31t.a(_innerobj.at());
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Generates XML message files for later transmission.</summary>
	public void WebExport() {
		try {
			// Parameterless a6, wrapped like the other methods.
			_innerobj.a6();
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Checks the status of a request sent with WebExport.</summary>
	/// <param name="requestId">The request ID.</param>
	public string CheckRequestStatus(string requestId) {
		try {
			// The request id is converted and passed to an(string), and the result is converted
			// back.
			return nsoftware.core.j2cs.ibq31t.a(_innerobj.an(nsoftware.core.j2cs.ibq31t.a(requestId)));
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Retrieves the data contained within a custom field.</summary>
	/// <param name="fieldName">The name of the custom field to be accessed.</param>
	public string GetCustomField(string fieldName) {
		try {
			// Uses af(string), unlike af(int) in ItemQuantityIndexer. The converted result is
			// returned.
			return nsoftware.core.j2cs.ibq31t.a(_innerobj.af(nsoftware.core.j2cs.ibq31t.a(fieldName)));
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>Defines the data contained within a custom field.</summary>
	/// <param name="fieldName">The name of the custom field to be accessed.</param>
	/// <param name="fieldValue">The data to be passed to the custom field.</param>
	public void SetCustomField(string fieldName, string fieldValue) {
		try {
			// Uses b with two strings, distinct from b(int, string) and b(int, int) used by the
			// expense indexers.
			_innerobj.b(nsoftware.core.j2cs.ibq31t.a(fieldName), nsoftware.core.j2cs.ibq31t.a(fieldValue));
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	public void Cancel() {
		try {
			// Forwards to ay. An ibq31dt is rethrown as IBizQBVendorcreditException, like the
			// other methods.
			_innerobj.ay();
		} catch (ibq31dt _ex) {
			throw new IBizQBVendorcreditException(_ex);
		}
	}

	/// <summary>
	/// One static object shared by all instances, so each LockContext in the constructor is
	/// released by an UnlockContext with the identical key.
	/// </summary>
	private static readonly object licenseManagerLock = new object();

	/// <summary>
	/// Handler signatures for the three events. The arguments are the specific Vendorcredit event
	/// args types that the raising methods fill in.
	/// </summary>
	public delegate void OnErrorHandler(object sender, VendorcreditErrorEventArgs e);
	public delegate void OnStatusHandler(object sender, VendorcreditStatusEventArgs e);
	public delegate void OnWarningHandler(object sender, VendorcreditWarningEventArgs e);

	// The core configuration and methods of the component are contained in this class
	private nsoftware.core.ibq31au _innerobj;
} // end of Vendorcredit
}
