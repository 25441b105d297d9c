/*
 * Presents a sales receipt as a designer component, and most of its properties and methods forward
 * straight to the one core object in obj, rethrowing core.ibq31dt as IBizQBSalesreceiptException.
 * Line-item fields are reached through small indexer classes that all hold that same core object,
 * so every Item*[index] call passes its index to the core unchanged. The constructor builds the
 * core and the indexers, pushes empty, false or zero defaults into the writable header fields, and
 * then runs a license check whose path depends on the init string, where the web request came
 * from, and the license usage mode. Callback methods raise OnError, OnStatus and OnWarning.
 * Dispose releases the license before the core.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using nsoftware.core;
using nsoftware.core.j2cs;
namespace nsoftware.IBizQB {

[DefaultEvent("OnWarning")]
[LicenseProvider(typeof(SalesreceiptExtraValues))]
public partial class Salesreceipt : System.ComponentModel.Component, nsoftware.core.ibq31c1 {

	/// <summary>
	/// License returned by LicenseManager.Validate on the plain runtime path; it stays null on the
	/// other paths and is disposed and cleared in Dispose.
	/// </summary>
	private System.ComponentModel.License lob = null;


  	#region Event Handler Stubs
  
  	/// <summary>
  	/// Each event keeps its own private delegate field, which the matching callback method near the
  	/// end of the class checks for null before invoking it.
  	/// </summary>
  	public delegate void OnErrorHandler (object sender, SalesreceiptErrorEventArgs e);
	private OnErrorHandler ach = null;
	[Description("Information about errors during data delivery.")]
	public event OnErrorHandler OnError {
		// Synchronized on an instance accessor locks on the component itself, so adding and
		// removing handlers from different threads cannot lose a subscription.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { ach += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { ach -= value; }
	}

  	/// <summary>
  	/// Raised from the ibq31v.a(message) callback, with the core's message converted to a string.
  	/// </summary>
  	public delegate void OnStatusHandler (object sender, SalesreceiptStatusEventArgs e);
	private OnStatusHandler aci = null;
	[Description("Shows the progress of the QuickBooks connection.")]
	public event OnStatusHandler OnStatus {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { aci += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { aci -= value; }
	}

  	/// <summary>
  	/// Raised from the ibq31v.a(code, description) callback, which copies the code and the
  	/// converted description into the event args.
  	/// </summary>
  	public delegate void OnWarningHandler (object sender, SalesreceiptWarningEventArgs e);
	private OnWarningHandler acj = null;
	[Description("Fired when a warning occurs.")]
	public event OnWarningHandler OnWarning {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { acj += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { acj -= value; }
	}

	#endregion

   	#region Indexers

	public partial class ItemNameIndexer {
		/// <summary>
		/// The argument is typed object but is cast to ibq31bf here, so passing anything else fails
		/// with InvalidCastException when the indexer is built.
		/// </summary>
		internal ItemNameIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		/// <summary>
		/// The index goes to the core with no range check in this layer, so out-of-range handling
		/// is whatever the core does, surfaced as IBizQBSalesreceiptException.
		/// </summary>
		public string this[int index] {
			get {
				try {
					// The core's value comes back as an ibq31t and is passed through ibq31t.a to
					// give the caller a string.
					return nsoftware.core.j2cs.ibq31t.a(obj.w(index));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			// The setter converts the other way, wrapping the string with ibq31t.a before handing
			// it and the index to the core.
			set {
				try {
					obj.r(index, nsoftware.core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	/// <summary>
	/// Backing field for the ItemName indexer object; it is assigned once in the constructor.
	/// </summary>
	private ItemNameIndexer _ItemName;
	/// <summary>
	/// The setter swaps the indexer object itself and writes no item data; the new object must wrap
	/// the same core, or reads go elsewhere.
	/// </summary>
	public ItemNameIndexer ItemName {
		get { return _ItemName; }
		set { _ItemName = value; }
	}

	public partial class ItemIdIndexer {
		/// <summary>
		/// Same pattern as ItemNameIndexer, but it calls a different pair of core members for the
		/// item's id.
		/// </summary>
		internal ItemIdIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		/// <summary>
		/// Reads and writes at one index go through core members u and j, so a value set at index 2
		/// is read back from index 2.
		/// </summary>
		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(obj.u(index));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.j(index, nsoftware.core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemIdIndexer _ItemId;
	public ItemIdIndexer ItemId {
		get { return _ItemId; }
		set { _ItemId = value; }
	}

	public partial class ItemAmountIndexer {
		/// <summary>
		/// Numeric indexer: the int goes to the core and comes back as is, with no ibq31t
		/// conversion step.
		/// </summary>
		internal ItemAmountIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		/// <summary>
		/// Amounts are plain ints here, so any scaling or currency formatting is left to the core.
		/// </summary>
		public int this[int index] {
			get {
				try {
					return obj.ae(index);
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.f(index, value);
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	/// <summary>
	/// Replaced only by the constructor in the code shown; callers normally just index into it.
	/// </summary>
	private ItemAmountIndexer _ItemAmount;
	public ItemAmountIndexer ItemAmount {
		get { return _ItemAmount; }
		set { _ItemAmount = value; }
	}

	public partial class ItemClassNameIndexer {
		/// <summary>
		/// Class name string indexer, built on the same cast-and-forward pattern as the others.
		/// </summary>
		internal ItemClassNameIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(obj.x(index));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.i(index, nsoftware.core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemClassNameIndexer _ItemClassName;
	public ItemClassNameIndexer ItemClassName {
		get { return _ItemClassName; }
		set { _ItemClassName = value; }
	}

	public partial class ItemClassIdIndexer {
		/// <summary>
		/// Class id string indexer; core members q and l serve its getter and setter.
		/// </summary>
		internal ItemClassIdIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(obj.q(index));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.l(index, nsoftware.core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemClassIdIndexer _ItemClassId;
	public ItemClassIdIndexer ItemClassId {
		get { return _ItemClassId; }
		set { _ItemClassId = value; }
	}


	/// <summary>
	/// Hidden from the property grid and from designer serialization, so a designer never saves the
	/// item count as a constant.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("SalesReceipt")]
	[DefaultValue(0)]
	[Description("Number of line items.")]
	public int ItemCount {
		// The getter has no try block, so only the setter rewraps a core.ibq31dt as
		// IBizQBSalesreceiptException.
		get { return obj.ax(); }
		set {
			try {
				obj.o(value);
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

	public partial class ItemDescriptionIndexer {
		/// <summary>
		/// Description indexer, forwarding through core members ag and h.
		/// </summary>
		internal ItemDescriptionIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(obj.ag(index));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.h(index, nsoftware.core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemDescriptionIndexer _ItemDescription;
	public ItemDescriptionIndexer ItemDescription {
		get { return _ItemDescription; }
		set { _ItemDescription = value; }
	}

	public partial class ItemGroupNameIndexer {
		/// <summary>
		/// Group name indexer, reading through core member m and writing through core member s.
		/// </summary>
		internal ItemGroupNameIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(obj.m(index));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.s(index, nsoftware.core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemGroupNameIndexer _ItemGroupName;
	public ItemGroupNameIndexer ItemGroupName {
		get { return _ItemGroupName; }
		set { _ItemGroupName = value; }
	}

	public partial class ItemGroupIdIndexer {
		/// <summary>
		/// Group id indexer. Its getter calls core member s and its setter calls m, the reverse of
		/// ItemGroupNameIndexer.
		/// </summary>
		internal ItemGroupIdIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(obj.s(index));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.m(index, nsoftware.core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemGroupIdIndexer _ItemGroupId;
	public ItemGroupIdIndexer ItemGroupId {
		get { return _ItemGroupId; }
		set { _ItemGroupId = value; }
	}

	public partial class ItemQuantityIndexer {
		/// <summary>
		/// Quantity indexer with int values, forwarded through core members af and c.
		/// </summary>
		internal ItemQuantityIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public int this[int index] {
			get {
				try {
					return obj.af(index);
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.c(index, value);
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemQuantityIndexer _ItemQuantity;
	public ItemQuantityIndexer ItemQuantity {
		get { return _ItemQuantity; }
		set { _ItemQuantity = value; }
	}

	public partial class ItemRateIndexer {
		/// <summary>
		/// Rate indexer with int values, forwarded through core members p and d.
		/// </summary>
		internal ItemRateIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public int this[int index] {
			get {
				try {
					return obj.p(index);
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.d(index, value);
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemRateIndexer _ItemRate;
	public ItemRateIndexer ItemRate {
		get { return _ItemRate; }
		set { _ItemRate = value; }
	}

	public partial class ItemRatePercentIndexer {
		/// <summary>
		/// Rate percent indexer with int values, forwarded through core members n and g.
		/// </summary>
		internal ItemRatePercentIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public int this[int index] {
			get {
				try {
					return obj.n(index);
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.g(index, value);
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemRatePercentIndexer _ItemRatePercent;
	public ItemRatePercentIndexer ItemRatePercent {
		get { return _ItemRatePercent; }
		set { _ItemRatePercent = value; }
	}

	public partial class ItemTaxCodeIdIndexer {
		/// <summary>
		/// Tax code id indexer, forwarded through core members ab and q.
		/// </summary>
		internal ItemTaxCodeIdIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(obj.ab(index));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.q(index, nsoftware.core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemTaxCodeIdIndexer _ItemTaxCodeId;
	public ItemTaxCodeIdIndexer ItemTaxCodeId {
		get { return _ItemTaxCodeId; }
		set { _ItemTaxCodeId = value; }
	}

	public partial class ItemTaxCodeNameIndexer {
		/// <summary>
		/// Tax code name indexer, forwarded through core members ac and n.
		/// </summary>
		internal ItemTaxCodeNameIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(obj.ac(index));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.n(index, nsoftware.core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemTaxCodeNameIndexer _ItemTaxCodeName;
	public ItemTaxCodeNameIndexer ItemTaxCodeName {
		get { return _ItemTaxCodeName; }
		set { _ItemTaxCodeName = value; }
	}

	public partial class ItemServiceDateIndexer {
		/// <summary>
		/// Service date indexer. The date moves as a string, and no parsing happens in this layer.
		/// </summary>
		internal ItemServiceDateIndexer(object obj) {
			this.obj = (nsoftware.core.ibq31bf)obj;
		}


		public string this[int index] {
			get {
				try {
					return nsoftware.core.j2cs.ibq31t.a(obj.y(index));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
			set {
				try {
					obj.o(index, nsoftware.core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt iBizQBe) {
					throw new IBizQBSalesreceiptException(iBizQBe);
				}
			}
		}
	}
	private ItemServiceDateIndexer _ItemServiceDate;
	public ItemServiceDateIndexer ItemServiceDate {
		get { return _ItemServiceDate; }
		set { _ItemServiceDate = value; }
	}
	#endregion

	#region Internal Implementation

 
	/// <summary>
	/// Every writable header property follows this shape: the getter converts the core's value with
	/// ibq31t.a, and the setter wraps the value and rethrows core errors as
	/// IBizQBSalesreceiptException.
	/// </summary>
	[Category("SalesReceipt")]
	[DefaultValue("")]
	[Description("Address to bill to.")]
	[Browsable(true)]
	public string BillingAddress {
		// Getters of the header properties sit outside any try block, so an error raised while
		// reading reaches the caller unwrapped.
		get { return nsoftware.core.j2cs.ibq31t.a(obj.ab()); }
		set {
			try {
				obj.w(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[DefaultValue("")]
	[Browsable(true)]
	[Category("SalesReceipt")]
	[Description("Check number (if payment was made by check).")]
	public string CheckNumber {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.d()); }
		set {
			try {
				obj.b(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Category("SalesReceipt")]
	[Browsable(true)]
	[DefaultValue("")]
	[Description("A reference to the customer or customer job.")]
	public string CustomerName {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.ar()); }
		set {
			try {
				obj.g(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[DefaultValue("")]
	[Category("SalesReceipt")]
	[Description("A reference to the customer or customer job.")]
	[Browsable(true)]
	public string CustomerId {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.v()); }
		set {
			try {
				obj.k(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Browsable(true)]
	[Description("Reference to message to appear to customer.")]
	[DefaultValue("")]
	[Category("SalesReceipt")]
	public string CustomerMessageName {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.ak()); }
		set {
			try {
				obj.i(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[DefaultValue("")]
	[Browsable(true)]
	[Description("Reference to message to appear to customer.")]
	[Category("SalesReceipt")]
	public string CustomerMessageId {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.al()); }
		set {
			try {
				obj.r(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Description("Reference to account where money will be deposited.")]
	[DefaultValue("")]
	[Category("SalesReceipt")]
	[Browsable(true)]
	public string DepositToAccountId {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.l()); }
		set {
			try {
				obj.c(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Description("Reference to account where money will be deposited.")]
	[Category("SalesReceipt")]
	[Browsable(true)]
	[DefaultValue("")]
	public string DepositToAccountName {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.f()); }
		set {
			try {
				obj.a(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[DefaultValue("")]
	[Description("Date when payment is due.")]
	[Category("SalesReceipt")]
	[Browsable(true)]
	public string DueDate {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.aa()); }
		set {
			try {
				obj.n(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	/// <summary>
	/// Read-only, with no setter, so the value can only change through the core, for example after
	/// calls such as Get or Add.
	/// </summary>
	[Description("An alphanumerical identifier generated by the server.")]
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	[Category("SalesReceipt")]
	public string Id {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.t()); }
	}

 
	[Browsable(true)]
	[Category("SalesReceipt")]
	[DefaultValue(false)]
	[Description("If true, this transaction has not been completed.")]
	public bool IsPending {
		// Booleans go straight through with no conversion; the constructor sets this one to false
		// by calling core member a(false).
		get { return obj.e(); }
		set {
			try {
				obj.a(value);
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Description("Whether this transaction is to be printed.")]
	[Category("SalesReceipt")]
	[Browsable(true)]
	[DefaultValue(false)]
	public bool IsToBePrinted {
		get { return obj.u(); }
		set {
			try {
				obj.b(value);
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Category("SalesReceipt")]
	[Browsable(true)]
	[Description("Memo to appear on internal reports only.")]
	[DefaultValue("")]
	public string Memo {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.aj()); }
		set {
			try {
				obj.o(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Category("SalesReceipt")]
	[Description("Reference to method of payment.")]
	[DefaultValue("")]
	[Browsable(true)]
	public string PaymentMethodId {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.g()); }
		set {
			try {
				obj.d(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Description("Reference to method of payment.")]
	[Category("SalesReceipt")]
	[DefaultValue("")]
	[Browsable(true)]
	public string PaymentMethodName {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.o()); }
		set {
			try {
				obj.e(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	/// <summary>
	/// Writable, even though it holds a response, because the setter passes the text to the core
	/// through member ai.
	/// </summary>
	[Description("The last XML response aggregate received from QuickBooks.")]
	[DefaultValue("")]
	[Browsable(true)]
	[Category("SalesReceipt")]
	public string QBResponseAggregate {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.a8()); }
		set {
			try {
				obj.ai(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Description("An aggregate consisting of various QuickBooks connection properties.")]
	[DefaultValue("")]
	[Browsable(true)]
	[Category("SalesReceipt")]
	public string QBConnectionString {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.bp()); }
		set {
			try {
				obj.ar(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	/// <summary>
	/// Read-only and kept out of designer serialization; the value comes from the core through
	/// member bd.
	/// </summary>
	[Browsable(false)]
	[Description("The file currently open in QuickBooks.")]
	[DefaultValue("")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("SalesReceipt")]
	public string QBOpenCompanyFile {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.bd()); }
	}

 
	[Description("The mode of connection to QuickBooks.")]
	[Category("SalesReceipt")]
	[DefaultValue(0)]
	[Browsable(true)]
	public SalesreceiptQBConnectionModes QBConnectionMode {
		// The core holds the mode as an int, so the getter casts it to the enum. An int the enum
		// does not define still casts without error.
		get { return (SalesreceiptQBConnectionModes) obj.bh(); }
		set {
			try {
				// The enum is cast back to int for the core; the constructor writes 0 here, which
				// matches DefaultValue(0).
				obj.ah((int) value);
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Browsable(false)]
	[Description("The Id of the next message to be sent to QuickBooks.")]
	[Category("SalesReceipt")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("")]
	public string QBRequestId {
		// Not among the fields the constructor resets, so it keeps whatever value the core starts
		// with.
		get { return nsoftware.core.j2cs.ibq31t.a(obj.bg()); }
		set {
			try {
				obj.al(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	/// <summary>
	/// The designer default is the string "1.1", but the constructor does not write this field, so
	/// at run time the value comes from the core.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue("1.1")]
	[Category("SalesReceipt")]
	[Description("The version of QBXML used in the outgoing message.")]
	[Browsable(false)]
	public string QBXMLVersion {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.bm()); }
		set {
			try {
				obj.aa(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Description("Reference number for the transaction.")]
	[Browsable(true)]
	[DefaultValue("")]
	[Category("SalesReceipt")]
	public string RefNumber {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.r()); }
		set {
			try {
				obj.m(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Browsable(true)]
	[Description("Reference to (initials of) sales rep.")]
	[Category("SalesReceipt")]
	[DefaultValue("")]
	public string SalesRepName {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.am()); }
		set {
			try {
				obj.x(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[DefaultValue("")]
	[Category("SalesReceipt")]
	[Description("Reference to (initials of) sales rep.")]
	[Browsable(true)]
	public string SalesRepId {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.ap()); }
		set {
			try {
				obj.p(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[DefaultValue(0)]
	[Description("Total amount of sales tax.")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("SalesReceipt")]
	public int SalesTaxTotal {
		// Read-only total taken from core member ac, with no setter and no try block.
		get { return obj.ac(); }
	}

 
	[DefaultValue("")]
	[Description("Date of shipping.")]
	[Browsable(true)]
	[Category("SalesReceipt")]
	public string ShipDate {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.z()); }
		set {
			try {
				obj.s(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Category("SalesReceipt")]
	[Browsable(true)]
	[Description("Reference to preferred method of shipping.")]
	[DefaultValue("")]
	public string ShipMethodName {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.x()); }
		set {
			try {
				obj.h(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Description("Reference to preferred method of shipping.")]
	[Category("SalesReceipt")]
	[DefaultValue("")]
	[Browsable(true)]
	public string ShipMethodId {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.@as()); }
		set {
			try {
				obj.u(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[DefaultValue("")]
	[Browsable(true)]
	[Description("Address to ship to.")]
	[Category("SalesReceipt")]
	public string ShippingAddress {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.aw()); }
		set {
			try {
				obj.j(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Category("SalesReceipt")]
	[Browsable(true)]
	[DefaultValue(0)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Gross subtotal; doesn't count taxes/amount already paid.")]
	public int Subtotal {
		// Read-only value from core member s(), the overload with no arguments; the string
		// overload s(string) is the ShipDate setter.
		get { return obj.s(); }
	}

 
	[Description("Reference to detailed taxation information.")]
	[DefaultValue("")]
	[Category("SalesReceipt")]
	[Browsable(true)]
	public string TaxItemName {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.aq()); }
		set {
			try {
				obj.l(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Browsable(true)]
	[Category("SalesReceipt")]
	[Description("Reference to detailed taxation information.")]
	[DefaultValue("")]
	public string TaxItemId {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.av()); }
		set {
			try {
				obj.f(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
		}
	}

 
	[Description("Subtotal + SalesTaxTotal.")]
	[Category("SalesReceipt")]
	[DefaultValue(0)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(true)]
	public int TotalAmount {
		// Read-only value taken from core member k(), not added up here from Subtotal and
		// SalesTaxTotal.
		get { return obj.k(); }
	}

 
	[Category("SalesReceipt")]
	[Browsable(true)]
	[Description("Date of transaction.")]
	[DefaultValue("")]
	public string TransactionDate {
		get { return nsoftware.core.j2cs.ibq31t.a(obj.ah()); }
		set {
			try {
				obj.q(nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (core.ibq31dt _e) {
				throw new IBizQBSalesreceiptException(_e);
			}
	 	}
	}



	/// <summary>
	/// Both the configuration string and the result pass through ibq31t.a, and the core's av
	/// overload with one argument does the work.
	/// </summary>
	public string Config(string configurationString) {
		try {
			return nsoftware.core.j2cs.ibq31t.a(obj.av(nsoftware.core.j2cs.ibq31t.a(configurationString)));}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	/// <summary>
	/// Looks up fieldName through core member ao and returns the converted result.
	/// </summary>
	public string GetSpecialField(string fieldName) {
		try {
			return nsoftware.core.j2cs.ibq31t.a(obj.ao(nsoftware.core.j2cs.ibq31t.a(fieldName)));}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	/// <summary>
	/// Both arguments are wrapped before core member c is called; this overload, with two
	/// arguments, is separate from the one-argument c behind DepositToAccountId.
	/// </summary>
	public void SetSpecialField(string fieldName, string newValue) {
		try {
			obj.c(nsoftware.core.j2cs.ibq31t.a(fieldName), nsoftware.core.j2cs.ibq31t.a(newValue));}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}
	/// <summary>
	/// These action methods take no arguments and forward to one core member each, so what they act
	/// on is the state already set through the properties and indexers.
	/// </summary>
	public void Add() {
		try {
			obj.an();}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}


	public void Delete() {
		try {
			obj.a9();}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	/// <summary>
	/// Only the id is passed; this wrapper neither resets nor reads the properties around the call.
	/// </summary>
	public void Get(string id) {
		try {
			obj.ae(nsoftware.core.j2cs.ibq31t.a(id));}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}


	/// <summary>
	/// Forwards to core member bc. The defaults the constructor wrote are not reapplied here.
	/// </summary>
	public void Reset() {
		try {
			obj.bc();}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	/// <summary>
	/// Paired with CloseQBConnection; each forwards to its own core member, bo to open and br to
	/// close, and neither keeps any state in this class.
	/// </summary>
	public void OpenQBConnection() {
		try {
			obj.bo();}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	public void CloseQBConnection() {
		try {
			obj.br();}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	/// <summary>
	/// The XML string is wrapped and passed to core member ag, with the string overload separate
	/// from the index overload used by ItemDescription.
	/// </summary>
	public void AXMImport(string XMLData) {
		try {
			obj.ag(nsoftware.core.j2cs.ibq31t.a(XMLData));}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	/// <summary>
	/// Returns the core's at() result as a string, pairing with AXMImport.
	/// </summary>
	public string AXMExport() {
		try {
			return nsoftware.core.j2cs.ibq31t.a(obj.at());}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	public void WebExport() {
		try {
			obj.a6();}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	/// <summary>
	/// The request id goes to core member an (the string overload), and the status comes back
	/// converted.
	/// </summary>
	public string CheckRequestStatus(string requestId) {
		try {
			return nsoftware.core.j2cs.ibq31t.a(obj.an(nsoftware.core.j2cs.ibq31t.a(requestId)));}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	public string GetCustomField(string fieldName) {
		try {
			return nsoftware.core.j2cs.ibq31t.a(obj.af(nsoftware.core.j2cs.ibq31t.a(fieldName)));}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	/// <summary>
	/// Both the name and the value are wrapped before core member b is called with two arguments.
	/// </summary>
	public void SetCustomField(string fieldName, string fieldValue) {
		try {
			obj.b(nsoftware.core.j2cs.ibq31t.a(fieldName), nsoftware.core.j2cs.ibq31t.a(fieldValue));}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}

	/// <summary>
	/// Forwards to core member ay, with no arguments and no return value.
	/// </summary>
	public void Cancel() {
		try {
			obj.ay();}
		catch (core.ibq31dt _e) {
			throw new IBizQBSalesreceiptException(_e);}
	}




	#region Tracing Support
	/// <summary>
	/// HttpContext.Current is null outside a request that ASP.NET is handling; the value is
	/// returned as object so callers cast it only when needed.
	/// </summary>
	private object GetHttpContextBase() {
        return System.Web.HttpContext.Current;
	}
	
	/// <summary>
	/// Any exception from the lookup becomes null, so callers treat it the same as having no web
	/// request.
	/// </summary>
	private object GetHttpContext() {
		try {
			return GetHttpContextBase();
		} catch {
			return null;
		}
	}
	
	/// <summary>
	/// Returns true only when there is a web context and the client address matches this machine;
	/// any exception inside counts as not local.
	/// </summary>
	private bool FromLocalHostBase() {
		object context = GetHttpContext();
		if (context != null){
			try{
				System.Web.HttpContext httpContext = (System.Web.HttpContext)context;
				string ipAddress = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
				// The second test accepts any IPv4 loopback in 127.0.0.x, for example 127.0.0.1.
				// An IPv6 address such as ::1 matches neither test.
				if (httpContext.Request.UserHostAddress.Equals(ipAddress))
					return true;
				else if (httpContext.Request.UserHostAddress.StartsWith("127.0.0."))
					return true;
			}catch(System.Exception){}
		}
		return false;		
	}
	
	/// <summary>
	/// An outer catch around the local-host test, so a failure there always yields false.
	/// </summary>
	private bool FromLocalHost() {
		try{
			return FromLocalHostBase();
		}catch{}
		return false;
	}
	#endregion
	
	/// <summary>
	/// Private token passed to LicenseManager.LockContext and UnlockContext; the unlock only works
	/// with the same object that locked.
	/// </summary>
	private static readonly object licenseManagerLock = new object();
	/// <summary>
	/// The three shorter constructors all chain into the (container, initstr) constructor with null
	/// for the parts they lack.
	/// </summary>
	public Salesreceipt():this(null, null){}

	public Salesreceipt(IContainer container) : this(container, null){}

	public Salesreceipt(string initstr) : this(null, initstr){}

	/// <summary>
	/// With a non-null initstr only ibq31dy.a runs; otherwise LicenseManager validation runs,
	/// unless the request comes from the local host.
	/// </summary>
	public Salesreceipt(IContainer container, string initstr) {
		string param = initstr;
		// Adding to the container lets the container dispose this component along with its other
		// components.
		if (container != null) container.Add(this);
		try {
			// The component is passed twice to the core constructor, and every indexer created
			// below wraps this same core instance.
			obj = new nsoftware.core.ibq31bf(this, this);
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
			// From here to the last call, the empty strings, false values and 0 go through the
			// same core setters the header properties use, in property order from BillingAddress
			// to TransactionDate. QBRequestId, QBXMLVersion and ItemCount are left out.
			obj.w(nsoftware.core.j2cs.ibq31t.a(""));
			obj.b(nsoftware.core.j2cs.ibq31t.a(""));
			obj.g(nsoftware.core.j2cs.ibq31t.a(""));
			obj.k(nsoftware.core.j2cs.ibq31t.a(""));
			obj.i(nsoftware.core.j2cs.ibq31t.a(""));
			obj.r(nsoftware.core.j2cs.ibq31t.a(""));
			obj.c(nsoftware.core.j2cs.ibq31t.a(""));
			obj.a(nsoftware.core.j2cs.ibq31t.a(""));
			obj.n(nsoftware.core.j2cs.ibq31t.a(""));
			// The bool overloads a and b back IsPending and IsToBePrinted, separate from the
			// string overloads a and b just above.
			obj.a(false);
			obj.b(false);
			obj.o(nsoftware.core.j2cs.ibq31t.a(""));
			obj.d(nsoftware.core.j2cs.ibq31t.a(""));
			obj.e(nsoftware.core.j2cs.ibq31t.a(""));
			obj.ai(nsoftware.core.j2cs.ibq31t.a(""));
			obj.ar(nsoftware.core.j2cs.ibq31t.a(""));
			// Connection mode 0, matching the DefaultValue(0) on QBConnectionMode.
			obj.ah(0);
			obj.m(nsoftware.core.j2cs.ibq31t.a(""));
			obj.x(nsoftware.core.j2cs.ibq31t.a(""));
			obj.p(nsoftware.core.j2cs.ibq31t.a(""));
			obj.s(nsoftware.core.j2cs.ibq31t.a(""));
			obj.h(nsoftware.core.j2cs.ibq31t.a(""));
			obj.u(nsoftware.core.j2cs.ibq31t.a(""));
			obj.j(nsoftware.core.j2cs.ibq31t.a(""));
			obj.l(nsoftware.core.j2cs.ibq31t.a(""));
			obj.f(nsoftware.core.j2cs.ibq31t.a(""));

			// A core.ibq31dt raised anywhere in this block is caught, and the remaining default
			// calls are skipped; construction goes on to the license step either way.
			obj.q(nsoftware.core.j2cs.ibq31t.a(""));
		}catch (core.ibq31dt) {
		}
		// A non-null init string, even an empty one, selects this branch and skips the
		// LicenseManager path entirely.
		if (param != null) {
			nsoftware.core.ibq31dy.a(42,typeof(Salesreceipt),param);
		} else {
			// When the web request comes from this machine, the constructor returns here, before
			// any LicenseManager call, and lob stays null.
			if (FromLocalHost()) {
				return;
			}
            // The context swap is used only during a web request at runtime; at design time or
            // outside a web request the plain Validate in the else branch runs, and it throws
            // LicenseException if validation fails.
            if ((GetHttpContext() != null) && (System.ComponentModel.LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime))
            {
                // Locks on the LicenseManager type because CurrentContext is shared across the
                // process and is replaced for the length of this block.
                lock (typeof(LicenseManager))
                {
                    // The previous context is saved so the finally block can put it back for other
                    // components.
                    LicenseContext oldContext = LicenseManager.CurrentContext;
                    try
                    {
                        // An ibq31cy instance is installed as the license context, and LockContext
                        // then stops other code from changing the context until it is unlocked.
                        LicenseManager.CurrentContext = new nsoftware.core.ibq31cy();
                        LicenseManager.LockContext(licenseManagerLock);
                        LicenseManager.Validate(typeof(Salesreceipt), this);
                    }
                    catch
                    {
                        // Any validation failure is caught, and ibq31dy.a is called with a version
                        // of 0 passed by ref, so no exception leaves the constructor from this
                        // path.
                        int version = 0;
                        nsoftware.core.ibq31dy.a(42, typeof(Salesreceipt), ref version);
                    }
                    finally
                    {
                        // Unlocks before restoring the context, because CurrentContext cannot be
                        // set while it is locked by another object.
                        LicenseManager.UnlockContext(licenseManagerLock);
                        LicenseManager.CurrentContext = oldContext;
                    }
                }
            }
            else
                lob = LicenseManager.Validate(typeof(Salesreceipt), this);
        }
	}

	/// <summary>
	/// The license is released first and then the core; both happen whatever the value of
	/// disposing, before base.Dispose.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (lob != null) {
			lob.Dispose();
			lob = null;
		}
		// obj is disposed without a null check, so Dispose relies on the core having been created
		// in the constructor.
		obj.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer-only entry with a custom editor; the getter always returns an empty string, and
	/// assigned values are ignored.
	/// </summary>
	[ParenthesizePropertyName(true)]
	[Editor(typeof(AboutSalesreceiptTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public string About {
		get {
			return "";
		}
		set {  }
	}
#endregion


/// <summary>
/// Raises OnError with the code and the converted description, but only when a handler is attached,
/// so no event args are built otherwise.
/// </summary>
private void __n24dbb62f44a9e0c0430257ca(int errorCode,  nsoftware.core.j2cs.ibq31t description) {
	if (ach != null) {
		SalesreceiptErrorEventArgs _e = new SalesreceiptErrorEventArgs();
		_e._ErrorCode = errorCode;
		_e._Description = nsoftware.core.j2cs.ibq31t.a(description);
		// Exceptions thrown by handlers are caught and discarded, so a failing subscriber never
		// reaches the caller that triggered the error.
		try {
			ach(this, _e);
		}
		catch (Exception) {}
	}
}

/// <summary>
/// Explicit implementation of ibq31v.a that raises OnStatus; a handler's exception is swallowed in
/// the same way as in the error callback.
/// </summary>
void nsoftware.core.ibq31v.a(nsoftware.core.j2cs.ibq31t message) {
	if (aci != null) {
		SalesreceiptStatusEventArgs _e = new SalesreceiptStatusEventArgs();
		_e._Message = nsoftware.core.j2cs.ibq31t.a(message);
		try {
			aci(this, _e);
		}
		catch (Exception) {}
	}
}

/// <summary>
/// The overload with an int and an ibq31t raises OnWarning with the code and the converted
/// description, and also swallows handler exceptions.
/// </summary>
void nsoftware.core.ibq31v.a(int code,  nsoftware.core.j2cs.ibq31t description) {
	if (acj != null) {
		SalesreceiptWarningEventArgs _e = new SalesreceiptWarningEventArgs();
		_e._Code = code;
		_e._Description = nsoftware.core.j2cs.ibq31t.a(description);
		try {
			acj(this, _e);
		}
		catch (Exception) {}
	}
}

}

}
