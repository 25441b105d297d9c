/*
 * Exposes an invoice as a designer-friendly component whose properties (apart from About),
 * indexers and methods forward to one core object, obj, built in the constructor. String values
 * cross that boundary through the ibq31t.a conversions in both directions, and ibq31dt failures
 * from setters, indexers and methods are rethrown as IBizQBInvoiceException. Fourteen indexer
 * objects share obj to give per-line-item access, and the explicit ibq31dr and ibq31v members turn
 * incoming calls into the OnError, OnStatus and OnWarning events. Construction registers with an
 * optional container, builds the core and indexers, seeds starting values, then runs a licence
 * check whose route depends on an init string, a local-host test and the presence of an
 * HttpContext. Dispose releases any held licence, then the core.
 */
using System;
using System.Text;
using System.Net;
using System.ComponentModel;
using System.Web;
using System.ComponentModel.Design;
using System.Windows.Forms;
using nsoftware.core.j2cs;
namespace nsoftware.IBizQB {
/// <summary>
/// <para>The Invoice component is an abstraction of an invoice transaction.</para>
///</summary>
[DefaultEvent("OnWarning")]
[LicenseProviderAttribute(typeof(nsoftware.IBizQB.InvoiceExtraValues))]
public partial class Invoice : System.ComponentModel.Component, nsoftware.core.ibq31dr {
	/// <summary>
	/// Licence returned by LicenseManager.Validate, kept so Dispose can release it. Only the final
	/// non-web branch of the constructor assigns it, so it stays null when an init string is given,
	/// when the request is local, and on the swapped-context web path.
	/// </summary>
	private System.ComponentModel.License lob;

	#region Indexers



	/// <summary>
	/// The fourteen indexer fields are set once by the constructor, all wrapping the same core
	/// instance, and can be replaced through the public property setters; they stay null if
	/// building the core throws.
	/// </summary>
	private ItemNameIndexer _ItemName;
	private ItemIdIndexer _ItemId;
	private ItemAmountIndexer _ItemAmount;
	private ItemClassNameIndexer _ItemClassName;
	private ItemClassIdIndexer _ItemClassId;
	private ItemDescriptionIndexer _ItemDescription;
	private ItemGroupNameIndexer _ItemGroupName;
	private ItemGroupIdIndexer _ItemGroupId;
	private ItemQuantityIndexer _ItemQuantity;
	private ItemRateIndexer _ItemRate;
	private ItemRatePercentIndexer _ItemRatePercent;
	private ItemTaxCodeIdIndexer _ItemTaxCodeId;
	private ItemTaxCodeNameIndexer _ItemTaxCodeName;
	private ItemServiceDateIndexer _ItemServiceDate;
	#endregion

  	#region Constructors

  	/// <summary>
	/// Creates an instance of this class.
	/// </summary>
	public Invoice() : this (null, null) {
	}

	/// <summary>
	/// The three shorter constructors forward to the full one with null for whatever they lack, so
	/// container registration, core setup and licensing all happen in a single place.
	/// </summary>
	public Invoice(System.ComponentModel.IContainer container) : this(container, (string) null) {
	}

	/// <summary>
	/// A non-null initstr sends licensing down the ibq31dy.a path instead of through
	/// LicenseManager.
	/// </summary>
	public Invoice(string initstr) : this(null, initstr) {
	}
  
	public Invoice(System.ComponentModel.IContainer container, string initstr) {
		lob = null;

		// Only whether init is null matters for choosing the licensing branch; the string itself
		// is passed on unchanged.
		String init = initstr;
		// Required for windows.Forms Class Composition Designer support
		if (container != null)
		{
			// Adding to the container sites the component, so the designer and the container can
			// track it until base Dispose runs.
			container.Add(this);
		}

		// An ibq31dt raised while building the core or setting defaults is swallowed. The
		// constructor then goes on to the licence checks with whatever state was built by that
		// point.
		try {
			// The core is given this component, which implements the ibq31dr members in the Events
			// region. It has to exist before the indexers, because each of them captures this same
			// reference.
			obj = new nsoftware.core.ibq31dg(this, this);


			// Each indexer receives obj typed as object and casts it back to ibq31dg, so all
			// fourteen read and write through the one core.
			ItemName = new ItemNameIndexer(obj);
			ItemId = new ItemIdIndexer(obj);
			ItemAmount = new ItemAmountIndexer(obj);
			ItemClassName = new ItemClassNameIndexer(obj);
			ItemClassId = new ItemClassIdIndexer(obj);
			ItemDescription = new ItemDescriptionIndexer(obj);
			ItemGroupName = new ItemGroupNameIndexer(obj);
			ItemGroupId = new ItemGroupIdIndexer(obj);
			ItemQuantity = new ItemQuantityIndexer(obj);
			ItemRate = new ItemRateIndexer(obj);
			ItemRatePercent = new ItemRatePercentIndexer(obj);
			ItemTaxCodeId = new ItemTaxCodeIdIndexer(obj);
			ItemTaxCodeName = new ItemTaxCodeNameIndexer(obj);
			ItemServiceDate = new ItemServiceDateIndexer(obj);

			// The 27 calls from here on push starting values through the same setter members the
			// writable properties use: c for ARAccountName, d for ARAccountId, ah for
			// QBConnectionMode, and so on. ItemCount, QBRequestId and QBXMLVersion are the
			// writable properties not seeded here, so their first values come from the core
			// itself.
			obj.c(ibq31t.a(""));
			obj.d(ibq31t.a(""));
			obj.w(ibq31t.a(""));
			obj.g(ibq31t.a(""));
			obj.k(ibq31t.a(""));
			obj.i(ibq31t.a(""));
			obj.r(ibq31t.a(""));
			obj.n(ibq31t.a(""));
			// obj.a(bool) is the IsPending setter and obj.b(bool) is the IsToBePrinted setter.
			// obj.b with two ibq31t arguments is SetCustomField, so the argument types alone
			// decide which core member runs.
			obj.a(false);
			obj.b(false);
			obj.o(ibq31t.a(""));
			obj.e(ibq31t.a(""));
			obj.ai(ibq31t.a(""));
			obj.ar(ibq31t.a(""));
			// ah takes the integer behind InvoiceQBConnectionModes; 0 matches the DefaultValue(0)
			// declared on QBConnectionMode.
			obj.ah(0);
			obj.m(ibq31t.a(""));
			obj.x(ibq31t.a(""));
			obj.p(ibq31t.a(""));
			obj.s(ibq31t.a(""));
			obj.h(ibq31t.a(""));
			obj.u(ibq31t.a(""));
			obj.j(ibq31t.a(""));
			obj.l(ibq31t.a(""));
			obj.f(ibq31t.a(""));
			obj.t(ibq31t.a(""));
			obj.v(ibq31t.a(""));
			obj.q(ibq31t.a(""));
		} catch (nsoftware.core.ibq31dt) {
		}

		// A caller-supplied init string takes precedence: it goes straight to ibq31dy.a and skips
		// both the local-host test and LicenseManager.
		if (init != null)
		{
			nsoftware.core.ibq31dy.a(38, typeof(Invoice), init);
		} else {
			// When FromLocalHost reports a request from this machine, no licensing call is made at
			// all on this path.
			if (!FromLocalHost()) {

				// The swapped-context branch runs only inside an ASP.NET request at runtime. At
				// design time, or when there is no HttpContext, the plain LicenseManager.Validate
				// in the else branch is used instead.
				if ((GetHttpContext() != null) && (LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime)) {
					System.ComponentModel.LicenseContext temp;
					int zero = 0;
					// Locking on typeof(LicenseManager) serialises the save, swap and restore of
					// the process-wide CurrentContext, so components built on different request
					// threads cannot interleave and leave the wrong context installed.
					lock (typeof(LicenseManager)) {
						temp = LicenseManager.CurrentContext;
						try {
							// CurrentContext has to be assigned before LockContext, because once
							// the context is locked, setting CurrentContext throws
							// InvalidOperationException until UnlockContext is called with the
							// same key.
							LicenseManager.CurrentContext = new nsoftware.core.ibq31cy();
							LicenseManager.LockContext(licenseManagerLock);
							// The returned License is not kept, so lob stays null here. Any
							// exception from the swap, the lock or Validate, including the
							// LicenseException Validate throws when it grants no licence, goes to
							// ibq31dy.a with zero passed by reference.
							LicenseManager.Validate(typeof(Invoice), this);
						} catch {
							nsoftware.core.ibq31dy.a(38, typeof(Invoice), ref zero);
						}
						finally {
							// Unlocking comes before the restore for the same reason: assigning
							// CurrentContext while it is still locked would throw. The finally
							// runs on success and on failure alike.
							LicenseManager.UnlockContext(licenseManagerLock);
							LicenseManager.CurrentContext = temp;
						}
					}
				} else {
					// Outside a web request the stock check runs. Unlike the web branch, nothing
					// catches a LicenseException here, so a failed check propagates out of the
					// constructor.
					lob = LicenseManager.Validate(typeof(Invoice), this);
				}
			}
		}
	}
	/// <summary>
	/// Disposes of the object.
	/// </summary>
	protected override void Dispose( bool disposing ) {
		// The licence is released first and the field cleared, so a second Dispose call does not
		// release it again.
		if (lob != null) {
			lob.Dispose();
			lob = null;
		}
		// Indexers still held by callers keep referencing this same core object after it is
		// disposed.
		obj.Dispose();
		// Called last, so Component can detach from its container site and raise Disposed after
		// the owned resources are released.
		base.Dispose(disposing);
	}
	#endregion
		/// <summary>
		/// HttpContext.Current is null when no ASP.NET request is being served on this thread; a
		/// null here leads to the non-web licensing path.
		/// </summary>
		private object GetHttpContextBase() {
			System.Web.HttpContext context = System.Web.HttpContext.Current;
		
			return context;
		}

		/// <summary>
		/// Any exception while reading the context is turned into null, just like an absent
		/// context, so callers only ever test for null.
		/// </summary>
		private object GetHttpContext() {
			try {
				return GetHttpContextBase();
			} catch {
				return null;
			}
		}
		private bool FromLocalHostBase() {	
			
				System.Web.HttpContext context = (System.Web.HttpContext) GetHttpContext();

				if (context != null) {
					try {

						// Only AddressList[0] is compared, so a client using another of this
						// machine's addresses fails this test.
						string iploc = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();

						if (context.Request.UserHostAddress.Equals(iploc))

							return true;
						if (context.Request.UserHostAddress.StartsWith("127.0.0."))
							return true;
					
					} catch (Exception) {
	}
				}
				// Reached when there is no HttpContext, when the address does not match, or after
				// any exception in resolution, which the empty catch discards.
				return false;
		}
		/// <summary>
		/// Anything thrown outside the inner try, such as while fetching the context, still yields
		/// false, and licensing then proceeds.
		/// </summary>
		private bool FromLocalHost() {
			try {
				return FromLocalHostBase();
			} catch {}
			return false;
		}
		/// <summary>
		/// Key object for LockContext and UnlockContext. Because it is static, every instance
		/// unlocks with the same key it locked with, and because it is private, no code outside
		/// this class can pass it.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
	#region Properties

	/// <summary>
	/// A design-time-only entry: the getter returns a constant and the setter discards its value.
	/// The two attributes make the property grid show the name in parentheses and open
	/// AboutInvoiceTypeEditor.
	/// </summary>
	[ParenthesizePropertyName(true)]
	[Editor(typeof(AboutInvoiceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public string About {
		get {
			return "";
  		}
		set {
		}
	}

	#region AppliedAmount Property (read-only)

	/// <summary>
	/// Amount customer has paid on this invoice.
	///</summary>
	[Browsable (true)]
	[DefaultValue(0)]
	[Description("Amount customer has paid on this invoice.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Invoice")]
	public int AppliedAmount {
		get {
			// Read-only amounts come straight from the core, and getters have no exception
			// translation. AppliedAmount reads obj.f(), while obj.f(ibq31t) is the TaxItemId
			// setter and obj.f(int, int) is the ItemAmount setter.
			return obj.f();
		}
	}
	#endregion


	#region ARAccountName Property (Invoice.ARAccountName )

	/// <summary>
	/// Reference to the Accounts Receivable account where money goes.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to the Accounts Receivable account where money goes.")]
	[Category("Invoice")]
	public string ARAccountName {
		get {
			// Each string property pairs differently named core members: y reads this value and c
			// writes it. The constructor also seeds it through c, so a change to one member of the
			// pair must be mirrored there.
			return ibq31t.a(obj.y());
		}
		set {
			try {
				// Null and managed strings pass through ibq31t.a before reaching the
				// core. A core rejection surfaces as IBizQBInvoiceException, never as the internal
				// ibq31dt.
				obj.c(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region ARAccountId Property (Invoice.ARAccountId )

	/// <summary>
	/// Reference to the Accounts Receivable account where money goes.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to the Accounts Receivable account where money goes.")]
	[Category("Invoice")]
	public string ARAccountId {
		get {
			// This getter reads through i(), while i(ibq31t) is the CustomerMessageName setter and
			// i(int, ibq31t) sets an ItemClassName entry; only the argument list tells them apart.
			return ibq31t.a(obj.i());
		}
		set {
			try {
				obj.d(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region ItemName Property (Invoice.ItemName )

	/// <summary>
	/// List of ItemName.
	/// </summary>
	public ItemNameIndexer ItemName {
	// The indexer properties are plain field wrappers. Assigning a different indexer changes what
	// ItemName[i] reaches, and assigning null makes ItemName[i] throw NullReferenceException.
	get { return _ItemName; }
	set { _ItemName = value; }
	}
	#endregion

	#region ItemId Property (Invoice.ItemId )

	/// <summary>
	/// List of ItemId.
	/// </summary>
	public ItemIdIndexer ItemId {
	get { return _ItemId; }
	set { _ItemId = value; }
	}
	#endregion

	#region ItemAmount Property (Invoice.ItemAmount )

	/// <summary>
	/// List of ItemAmount.
	/// </summary>
	public ItemAmountIndexer ItemAmount {  
	// ItemAmount, ItemQuantity, ItemRate and ItemRatePercent yield ints; the other ten item lists
	// yield strings.
	get { return _ItemAmount; }
	set { _ItemAmount = value; }
	}
	#endregion

	#region ItemClassName Property (Invoice.ItemClassName )

	/// <summary>
	/// List of ItemClassName.
	/// </summary>
	public ItemClassNameIndexer ItemClassName {
	get { return _ItemClassName; }
	set { _ItemClassName = value; }
	}
	#endregion

	#region ItemClassId Property (Invoice.ItemClassId )

	/// <summary>
	/// List of ItemClassId.
	/// </summary>
	public ItemClassIdIndexer ItemClassId {
	get { return _ItemClassId; }
	set { _ItemClassId = value; }
	}
	#endregion

	#region ItemCount Property (Invoice.ItemCount )

	/// <summary>
	/// Number of line items.
	///</summary>
	[Browsable (false)]
	[DefaultValue(0)]
	[Description("Number of line items.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Invoice")]
	public int ItemCount {
		get {
			// The indexers never compare their index against this count, so whatever range check
			// applies happens inside the core.
			return obj.ax();
		}
		set {
			try {
				// obj.o(int) is the ItemCount setter, obj.o(ibq31t) sets Memo, and obj.o(int,
				// ibq31t) sets an ItemServiceDate entry, so changing the argument types here would
				// redirect the call.
				obj.o(value);
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region ItemDescription Property (Invoice.ItemDescription )

	/// <summary>
	/// List of ItemDescription.
	/// </summary>
	public ItemDescriptionIndexer ItemDescription {
	get { return _ItemDescription; }
	set { _ItemDescription = value; }
	}
	#endregion

	#region ItemGroupName Property (Invoice.ItemGroupName )

	/// <summary>
	/// List of ItemGroupName.
	/// </summary>
	public ItemGroupNameIndexer ItemGroupName {
	get { return _ItemGroupName; }
	set { _ItemGroupName = value; }
	}
	#endregion

	#region ItemGroupId Property (Invoice.ItemGroupId )

	/// <summary>
	/// List of ItemGroupId.
	/// </summary>
	public ItemGroupIdIndexer ItemGroupId {
	get { return _ItemGroupId; }
	set { _ItemGroupId = value; }
	}
	#endregion

	#region ItemQuantity Property (Invoice.ItemQuantity )

	/// <summary>
	/// List of ItemQuantity.
	/// </summary>
	public ItemQuantityIndexer ItemQuantity {
	get { return _ItemQuantity; }
	set { _ItemQuantity = value; }
	}
	#endregion

	#region ItemRate Property (Invoice.ItemRate )

	/// <summary>
	/// List of ItemRate.
	/// </summary>
	public ItemRateIndexer ItemRate {
	get { return _ItemRate; }
	set { _ItemRate = value; }
	}
	#endregion

	#region ItemRatePercent Property (Invoice.ItemRatePercent )

	/// <summary>
	/// List of ItemRatePercent.
	/// </summary>
	public ItemRatePercentIndexer ItemRatePercent {
	get { return _ItemRatePercent; }
	set { _ItemRatePercent = value; }
	}
	#endregion

	#region ItemTaxCodeId Property (Invoice.ItemTaxCodeId )

	/// <summary>
	/// List of ItemTaxCodeId.
	/// </summary>
	public ItemTaxCodeIdIndexer ItemTaxCodeId {
	get { return _ItemTaxCodeId; }
	set { _ItemTaxCodeId = value; }
	}
	#endregion

	#region ItemTaxCodeName Property (Invoice.ItemTaxCodeName )

	/// <summary>
	/// List of ItemTaxCodeName.
	/// </summary>
	public ItemTaxCodeNameIndexer ItemTaxCodeName {
	get { return _ItemTaxCodeName; }
	set { _ItemTaxCodeName = value; }
	}
	#endregion

	#region ItemServiceDate Property (Invoice.ItemServiceDate )

	/// <summary>
	/// List of ItemServiceDate.
	/// </summary>
	public ItemServiceDateIndexer ItemServiceDate {
	get { return _ItemServiceDate; }
	set { _ItemServiceDate = value; }
	}
	#endregion

	#region BalanceRemaining Property (read-only)

	/// <summary>
	/// Balance remaining.
	///</summary>
	[Browsable (true)]
	[DefaultValue(0)]
	[Description("Balance remaining.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Invoice")]
	public int BalanceRemaining {
		get {
			// obj.d() here, while obj.d(ibq31t) is the ARAccountId setter and obj.d(int, int) is
			// the ItemRate setter.
			return obj.d();
		}
	}
	#endregion

	#region BillingAddress Property (Invoice.BillingAddress )

	/// <summary>
	/// Address to bill to.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Address to bill to.")]
	[Category("Invoice")]
	public string BillingAddress {
		get {
			return ibq31t.a(obj.ab());
		}
		set {
			try {
				obj.w(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region CustomerName Property (Invoice.CustomerName )

	/// <summary>
	/// A reference to the customer or customer job.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("A reference to the customer or customer job.")]
	[Category("Invoice")]
	public string CustomerName {
		get {
			return ibq31t.a(obj.ar());
		}
		set {
			try {
				// Written through g, which the constructor also uses to seed this value; g(int,
				// int) is the separate ItemRatePercent setter.
				obj.g(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region CustomerId Property (Invoice.CustomerId )

	/// <summary>
	/// A reference to the customer or customer job.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("A reference to the customer or customer job.")]
	[Category("Invoice")]
	public string CustomerId {
		get {
			return ibq31t.a(obj.v());
		}
		set {
			try {
				obj.k(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region CustomerMessageName Property (Invoice.CustomerMessageName )

	/// <summary>
	/// Reference to message to appear to customer.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to message to appear to customer.")]
	[Category("Invoice")]
	public string CustomerMessageName {
		get {
			return ibq31t.a(obj.ak());
		}
		set {
			try {
				obj.i(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region CustomerMessageId Property (Invoice.CustomerMessageId )

	/// <summary>
	/// Reference to message to appear to customer.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to message to appear to customer.")]
	[Category("Invoice")]
	public string CustomerMessageId {
		get {
			return ibq31t.a(obj.al());
		}
		set {
			try {
				obj.r(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region DueDate Property (Invoice.DueDate )

	/// <summary>
	/// Date when payment is due.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Date when payment is due.")]
	[Category("Invoice")]
	public string DueDate {
		get {
			return ibq31t.a(obj.aa());
		}
		set {
			try {
				obj.n(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region Id Property (read-only)

	/// <summary>
	/// An alphanumerical identifier generated by the server.
	///</summary>
	[Browsable (false)]
	[DefaultValue("")]
	[Description("An alphanumerical identifier generated by the server.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Invoice")]
	public string Id {
		get {
			// There is no setter. obj.t(ibq31t) is the TermsName setter, not a way to write this
			// value.
			return ibq31t.a(obj.t());
		}
	}
	#endregion

	#region IsFinanceCharge Property (read-only)

	/// <summary>
	/// If true, this invoice includes a finance charge.
	///</summary>
	[Browsable (true)]
	[DefaultValue(false)]
	[Description("If true, this invoice includes a finance charge.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Invoice")]
	public bool IsFinanceCharge {
		get {
			// Reads e(); e(ibq31t) is the PONumber setter.
			return obj.e();
		}
	}
	#endregion

	#region IsPending Property (Invoice.IsPending )

	/// <summary>
	/// If true, this transaction has not been completed.
	///</summary>
	[Browsable (true)]
	[DefaultValue(false)]
	[Description("If true, this transaction has not been completed.")]
	[Category("Invoice")]
	public bool IsPending {
		get {
			return obj.l();
		}
		set {
			try {
				// Setter a(bool) pairs with getter l(); l(ibq31t) is the TaxItemName setter.
				obj.a(value);
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region IsToBePrinted Property (Invoice.IsToBePrinted )

	/// <summary>
	/// Whether this transaction is to be printed.
	///</summary>
	[Browsable (true)]
	[DefaultValue(false)]
	[Description("Whether this transaction is to be printed.")]
	[Category("Invoice")]
	public bool IsToBePrinted {
		get {
			return obj.u();
		}
		set {
			try {
				obj.b(value);
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region Memo Property (Invoice.Memo )

	/// <summary>
	/// Memo to appear on internal reports only.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Memo to appear on internal reports only.")]
	[Category("Invoice")]
	public string Memo {
		get {
			return ibq31t.a(obj.aj());
		}
		set {
			try {
				obj.o(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region PONumber Property (Invoice.PONumber )

	/// <summary>
	/// P.O. number.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("P.O. number.")]
	[Category("Invoice")]
	public string PONumber {
		get {
			return ibq31t.a(obj.n());
		}
		set {
			try {
				obj.e(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region QBResponseAggregate Property (Invoice.QBResponseAggregate )

	/// <summary>
	/// The last XML response aggregate received from QuickBooks.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("The last XML response aggregate received from QuickBooks.")]
	[Category("Invoice")]
	public string QBResponseAggregate {
		get {
			return ibq31t.a(obj.a8());
		}
		set {
			try {
				// This value is writable and is seeded at construction through ai, just like the
				// other string properties.
				obj.ai(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region QBConnectionString Property (Invoice.QBConnectionString )

	/// <summary>
	/// An aggregate consisting of various QuickBooks connection properties.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("An aggregate consisting of various QuickBooks connection properties.")]
	[Category("Invoice")]
	public string QBConnectionString {
		get {
			return ibq31t.a(obj.bp());
		}
		set {
			try {
				obj.ar(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region QBOpenCompanyFile Property (Invoice.QBOpenCompanyFile read-only)

	/// <summary>
	/// The file currently open in QuickBooks.
	///</summary>
	[Browsable (false)]
	[DefaultValue("")]
	[Description("The file currently open in QuickBooks.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Invoice")]
	public string QBOpenCompanyFile {
		get {
			return ibq31t.a(obj.bd());
		}
	}
	#endregion

	#region QBConnectionMode Property (Invoice.QBConnectionMode )

	/// <summary>
	/// The mode of connection to QuickBooks.
	///</summary>
	[Browsable (true)]
	[DefaultValue(0)]
	[Description("The mode of connection to QuickBooks.")]
	[Category("Invoice")]
	public InvoiceQBConnectionModes QBConnectionMode {
		get {
			// The int from bh() is cast without a range check, so a core value outside
			// InvoiceQBConnectionModes still comes back as that number typed as the enum. The
			// setter passes the enum's underlying int to ah just as unchecked.
			return (InvoiceQBConnectionModes) obj.bh();
		}
		set {
			try {
				obj.ah((int) value);
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region QBRequestId Property (Invoice.QBRequestId )

	/// <summary>
	/// The Id of the next message to be sent to QuickBooks.
	///</summary>
	[Browsable (false)]
	[DefaultValue("")]
	[Description("The Id of the next message to be sent to QuickBooks.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Invoice")]
	public string QBRequestId {
		get {
			return ibq31t.a(obj.bg());
		}
		set {
			try {
				// The constructor does not seed this value, so its starting value is whatever the
				// core supplies.
				obj.al(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region QBXMLVersion Property (Invoice.QBXMLVersion )

	/// <summary>
	/// The version of QBXML used in the outgoing message.
	///</summary>
	[Browsable (false)]
	[DefaultValue("1.1")]
	[Description("The version of QBXML used in the outgoing message.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Invoice")]
	public string QBXMLVersion {
		get {
			// The DefaultValue attribute is designer metadata only; the constructor never writes
			// this property, so its first value comes from the core.
			return ibq31t.a(obj.bm());
		}
		set {
			try {
				obj.aa(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region RefNumber Property (Invoice.RefNumber )

	/// <summary>
	/// Reference number for the transaction.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference number for the transaction.")]
	[Category("Invoice")]
	public string RefNumber {
		get {
			return ibq31t.a(obj.r());
		}
		set {
			try {
				obj.m(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region SalesRepName Property (Invoice.SalesRepName )

	/// <summary>
	/// Reference to (initials of) sales rep.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to (initials of) sales rep.")]
	[Category("Invoice")]
	public string SalesRepName {
		get {
			return ibq31t.a(obj.am());
		}
		set {
			try {
				obj.x(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region SalesRepId Property (Invoice.SalesRepId )

	/// <summary>
	/// Reference to (initials of) sales rep.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to (initials of) sales rep.")]
	[Category("Invoice")]
	public string SalesRepId {
		get {
			return ibq31t.a(obj.ap());
		}
		set {
			try {
				obj.p(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region SalesTaxTotal Property (read-only)

	/// <summary>
	/// Total amount of sales tax.
	///</summary>
	[Browsable (true)]
	[DefaultValue(0)]
	[Description("Total amount of sales tax.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Invoice")]
	public int SalesTaxTotal {
		get {
			return obj.ac();
		}
	}
	#endregion

	#region ShipDate Property (Invoice.ShipDate )

	/// <summary>
	/// Date of shipping.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Date of shipping.")]
	[Category("Invoice")]
	public string ShipDate {
		get {
			return ibq31t.a(obj.z());
		}
		set {
			try {
				obj.s(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region ShipMethodName Property (Invoice.ShipMethodName )

	/// <summary>
	/// Reference to preferred method of shipping.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to preferred method of shipping.")]
	[Category("Invoice")]
	public string ShipMethodName {
		get {
			return ibq31t.a(obj.x());
		}
		set {
			try {
				obj.h(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region ShipMethodId Property (Invoice.ShipMethodId )

	/// <summary>
	/// Reference to preferred method of shipping.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to preferred method of shipping.")]
	[Category("Invoice")]
	public string ShipMethodId {
		get {
			// @as escapes the C# keyword as, so this calls a core member literally named as.
			return ibq31t.a(obj.@as());
		}
		set {
			try {
				obj.u(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region ShippingAddress Property (Invoice.ShippingAddress )

	/// <summary>
	/// Address to ship to.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Address to ship to.")]
	[Category("Invoice")]
	public string ShippingAddress {
		get {
			return ibq31t.a(obj.aw());
		}
		set {
			try {
				obj.j(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region Subtotal Property (read-only)

	/// <summary>
	/// Gross subtotal; doesn't count taxes/amount already paid.
	///</summary>
	[Browsable (true)]
	[DefaultValue(0)]
	[Description("Gross subtotal; doesn't count taxes/amount already paid.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Invoice")]
	public int Subtotal {
		get {
			// Reads s(). By contrast, s(ibq31t) sets ShipDate, s(int) reads an ItemGroupId, and
			// s(int, ibq31t) sets an ItemGroupName entry.
			return obj.s();
		}
	}
	#endregion

	#region TaxItemName Property (Invoice.TaxItemName )

	/// <summary>
	/// Reference to detailed taxation information.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to detailed taxation information.")]
	[Category("Invoice")]
	public string TaxItemName {
		get {
			return ibq31t.a(obj.aq());
		}
		set {
			try {
				obj.l(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region TaxItemId Property (Invoice.TaxItemId )

	/// <summary>
	/// Reference to detailed taxation information.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to detailed taxation information.")]
	[Category("Invoice")]
	public string TaxItemId {
		get {
			return ibq31t.a(obj.av());
		}
		set {
			try {
				obj.f(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region TermsName Property (Invoice.TermsName )

	/// <summary>
	/// Reference to terms of payment.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to terms of payment.")]
	[Category("Invoice")]
	public string TermsName {
		get {
			return ibq31t.a(obj.p());
		}
		set {
			try {
				obj.t(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region TermsId Property (Invoice.TermsId )

	/// <summary>
	/// Reference to terms of payment.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Reference to terms of payment.")]
	[Category("Invoice")]
	public string TermsId {
		get {
			return ibq31t.a(obj.q());
		}
		set {
			try {
				obj.v(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#region TransactionDate Property (Invoice.TransactionDate )

	/// <summary>
	/// Date of transaction.
	///</summary>
	[Browsable (true)]
	[DefaultValue("")]
	[Description("Date of transaction.")]
	[Category("Invoice")]
	public string TransactionDate {
		get {
			// Reads ah(), while ah(int) is the QBConnectionMode setter.
			return ibq31t.a(obj.ah());
		}
		set {
			try {
				obj.q(ibq31t.a(value));
			} catch(nsoftware.core.ibq31dt __ex__) {
				throw new IBizQBInvoiceException(__ex__);
			}
		}
	}
	#endregion

	#endregion

	#region ItemName Indexer (Invoice.ItemName)

	public partial class ItemNameIndexer {
		/// <summary>
		/// Internal, so only this assembly creates indexers; the cast throws InvalidCastException
		/// if it is handed anything other than an ibq31dg.
		/// </summary>
		internal ItemNameIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		/// <summary>
		/// The index reaches the core unchanged, with no check here against ItemCount. A core
		/// rejection on either get or set comes back as IBizQBInvoiceException.
		/// </summary>
		public string this[int index] {
			get {
				try {
					return ibq31t.a(obj.w(index));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.r(index, ibq31t.a(value));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemId Indexer (Invoice.ItemId)

	public partial class ItemIdIndexer {
		internal ItemIdIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public string this[int index] {
			get {
				try {
					// Reads through u(index), while u(ibq31t) is the ShipMethodId setter.
					return ibq31t.a(obj.u(index));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.j(index, ibq31t.a(value));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemAmount Indexer (Invoice.ItemAmount)

	public partial class ItemAmountIndexer {
		internal ItemAmountIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public int this[int index] {
			get {
				try {
					// ae(int) reads an amount, while ae(ibq31t) is the core call behind Get.
					return obj.ae(index);
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.f(index, value);
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemClassName Indexer (Invoice.ItemClassName)

	public partial class ItemClassNameIndexer {
		internal ItemClassNameIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public string this[int index] {
			get {
				try {
					return ibq31t.a(obj.x(index));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.i(index, ibq31t.a(value));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemClassId Indexer (Invoice.ItemClassId)

	public partial class ItemClassIdIndexer {
		internal ItemClassIdIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public string this[int index] {
			get {
				try {
					return ibq31t.a(obj.q(index));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.l(index, ibq31t.a(value));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemDescription Indexer (Invoice.ItemDescription)

	public partial class ItemDescriptionIndexer {
		internal ItemDescriptionIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public string this[int index] {
			get {
				try {
					// ag(int) reads a description, while ag(ibq31t) is the call behind AXMImport.
					return ibq31t.a(obj.ag(index));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.h(index, ibq31t.a(value));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemGroupName Indexer (Invoice.ItemGroupName)

	public partial class ItemGroupNameIndexer {
		internal ItemGroupNameIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public string this[int index] {
			get {
				try {
					return ibq31t.a(obj.m(index));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.s(index, ibq31t.a(value));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemGroupId Indexer (Invoice.ItemGroupId)

	public partial class ItemGroupIdIndexer {
		internal ItemGroupIdIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public string this[int index] {
			get {
				try {
					return ibq31t.a(obj.s(index));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.m(index, ibq31t.a(value));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemQuantity Indexer (Invoice.ItemQuantity)

	public partial class ItemQuantityIndexer {
		internal ItemQuantityIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public int this[int index] {
			get {
				try {
					// af(int) reads a quantity, while af(ibq31t) is behind GetCustomField.
					return obj.af(index);
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					// c(int, int) is this setter; c(ibq31t) sets ARAccountName and c(ibq31t,
					// ibq31t) is SetSpecialField.
					obj.c(index, value);
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemRate Indexer (Invoice.ItemRate)

	public partial class ItemRateIndexer {
		internal ItemRateIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public int this[int index] {
			get {
				try {
					// p(int) reads a rate, while p() is the TermsName getter and p(ibq31t) the
					// SalesRepId setter.
					return obj.p(index);
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.d(index, value);
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemRatePercent Indexer (Invoice.ItemRatePercent)

	public partial class ItemRatePercentIndexer {
		internal ItemRatePercentIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public int this[int index] {
			get {
				try {
					// n(int) reads here, while n() is the PONumber getter, n(ibq31t) the DueDate
					// setter and n(int, ibq31t) the ItemTaxCodeName setter.
					return obj.n(index);
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.g(index, value);
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemTaxCodeId Indexer (Invoice.ItemTaxCodeId)

	public partial class ItemTaxCodeIdIndexer {
		internal ItemTaxCodeIdIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public string this[int index] {
			get {
				try {
					return ibq31t.a(obj.ab(index));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.q(index, ibq31t.a(value));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemTaxCodeName Indexer (Invoice.ItemTaxCodeName)

	public partial class ItemTaxCodeNameIndexer {
		internal ItemTaxCodeNameIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public string this[int index] {
			get {
				try {
					return ibq31t.a(obj.ac(index));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.n(index, ibq31t.a(value));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region ItemServiceDate Indexer (Invoice.ItemServiceDate)

	public partial class ItemServiceDateIndexer {
		internal ItemServiceDateIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31dg) obj;
		}

		public string this[int index] {
			get {
				try {
					// y(int) reads a service date, while y() is the ARAccountName getter.
					return ibq31t.a(obj.y(index));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
			set {
				try {
					obj.o(index, ibq31t.a(value));
				} catch(nsoftware.core.ibq31dt __ex__) {
					throw new IBizQBInvoiceException(__ex__);
				}
			}
		}
	}
	#endregion

	#region Events

	#region OnError Event

	/// <summary>
	/// Information about errors during data delivery.
	///</summary>
	[Description("Information about errors during data delivery.")]
	public event Invoice.OnErrorHandler OnError;

	public delegate void OnErrorHandler(object sender, InvoiceErrorEventArgs e);
	/// <summary>
	/// Explicit ibq31dr member that raises OnError. With no subscribers nothing is allocated;
	/// otherwise the description is converted to a managed string before the handlers run.
	/// </summary>
	void nsoftware.core.ibq31dr.a(int errorCode, ibq31t description) {
		if (OnError != null)
		{
			InvoiceErrorEventArgs e = new InvoiceErrorEventArgs();
			e._ErrorCode = errorCode;
			e._Description = ibq31t.a(description);
			// An exception thrown by a handler is discarded, so this call returns normally to its
			// caller, but it also stops any later subscribers in the multicast list from running.
			try {
				OnError(this, e);
			} catch { }
		}
	}

	#endregion

	#region OnStatus Event

	/// <summary>
	/// Shows the progress of the QuickBooks connection.
	///</summary>
	[Description("Shows the progress of the QuickBooks connection.")]
	public event Invoice.OnStatusHandler OnStatus;

	public delegate void OnStatusHandler(object sender, InvoiceStatusEventArgs e);
	/// <summary>
	/// ibq31v.a has two overloads: a single ibq31t raises OnStatus, and an int plus an ibq31t
	/// raises OnWarning, so the parameter list alone selects the event.
	/// </summary>
	void nsoftware.core.ibq31v.a(ibq31t message) {
		if (OnStatus != null)
		{
			InvoiceStatusEventArgs e = new InvoiceStatusEventArgs();
			e._Message = ibq31t.a(message);
			try {
				OnStatus(this, e);
			} catch { }
		}
	}

	#endregion

	#region OnWarning Event

	/// <summary>
	/// Fired when a warning occurs.
	///</summary>
	[Description("Fired when a warning occurs.")]
	public event Invoice.OnWarningHandler OnWarning;

	public delegate void OnWarningHandler(object sender, InvoiceWarningEventArgs e);
	void nsoftware.core.ibq31v.a(int code, ibq31t description) {
		if (OnWarning != null)
		{
			InvoiceWarningEventArgs e = new InvoiceWarningEventArgs();
			e._Code = code;
			e._Description = ibq31t.a(description);
			// Handler exceptions are swallowed here too, so a failing OnWarning subscriber cannot
			// abort the operation that produced the warning.
			try {
				OnWarning(this, e);
			} catch { }
		}
	}

	#endregion


	#endregion

	#region Methods


	///<include file='Invoice_methods.xml' path='Invoice/Config/*'/>
	public string Config(string configurationString) {
		try {
			// Calls av with an ibq31t argument, whereas av() with no argument is the TaxItemId
			// getter.
			return ibq31t.a(obj.av(ibq31t.a(configurationString)));
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/GetSpecialField/*'/>
	public string GetSpecialField(string fieldName) {
		try {
			return ibq31t.a(obj.ao(ibq31t.a(fieldName)));
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/SetSpecialField/*'/>
	public void SetSpecialField(string fieldName, string newValue) {
		try {
			// Both names and values are converted before the call to c(ibq31t, ibq31t).
			obj.c(ibq31t.a(fieldName), ibq31t.a(newValue));
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/Add/*'/>
	public void Add() {
		try {
			// an() takes no arguments, so whatever it acts on is already held in obj; an(ibq31t)
			// is the separate call behind CheckRequestStatus.
			obj.an();
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/Delete/*'/>
	public void Delete() {
		try {
			// Like Add, this passes nothing, so its target comes from the state in obj.
			obj.a9();
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/Get/*'/>
	public void Get(string id) {
		try {
			// ae(ibq31t), unlike the ae(int) used by ItemAmount.
			obj.ae(ibq31t.a(id));
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/Reset/*'/>
	public void Reset() {
		try {
			// Calls bc(); the constructor's starting values are not applied again here.
			obj.bc();
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/OpenQBConnection/*'/>
	public void OpenQBConnection() {
		try {
			// Open and Close map to bo and br. Nothing in this class tracks whether a connection
			// is open, so pairing the two calls is up to the caller and the core.
			obj.bo();
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/CloseQBConnection/*'/>
	public void CloseQBConnection() {
		try {
			obj.br();
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/AXMImport/*'/>
	public void AXMImport(string XMLData) {
		try {
			// ag(ibq31t), unlike the ag(int) used by ItemDescription.
			obj.ag(ibq31t.a(XMLData));
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/AXMExport/*'/>
	public string AXMExport() {
		try {
			// The exported text comes back converted to a managed string.
			return ibq31t.a(obj.at());
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/WebExport/*'/>
	public void WebExport() {
		try {
			// No value is returned; a failure shows up only as IBizQBInvoiceException.
			obj.a6();
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/CheckRequestStatus/*'/>
	public string CheckRequestStatus(string requestId) {
		try {
			// an(ibq31t), unlike the argument-less an() behind Add.
			return ibq31t.a(obj.an(ibq31t.a(requestId)));
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/GetCustomField/*'/>
	public string GetCustomField(string fieldName) {
		try {
			// af(ibq31t), unlike the af(int) used by ItemQuantity.
			return ibq31t.a(obj.af(ibq31t.a(fieldName)));
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/SetCustomField/*'/>
	public void SetCustomField(string fieldName, string fieldValue) {
		try {
			// b(ibq31t, ibq31t), unlike the b(bool) that sets IsToBePrinted.
			obj.b(ibq31t.a(fieldName), ibq31t.a(fieldValue));
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/Cancel/*'/>
	public void Cancel() {
		try {
			// Calls ay() with no arguments.
			obj.ay();
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	///<include file='Invoice_methods.xml' path='Invoice/Update/*'/>
	public void Update() {
		try {
			// ao() with no arguments, while ao(ibq31t) is behind GetSpecialField.
			obj.ao();
		} catch(nsoftware.core.ibq31dt __ex__) {
			throw new IBizQBInvoiceException(__ex__);
		}
	}

	#endregion

}


}
