using System;
using System.ComponentModel;
using System.Net;
using System.Runtime.CompilerServices;
using nsoftware.core.j2cs;
using System.Web;

namespace nsoftware.IBizQB{
/// <summary>
/// The Purchaseorder component is used to add, update, delete, and get (search) QuickBooks PurchaseOrder data.
///   <para><b>Other Details:</b> This component can update or retrieve the following data from QuickBooks:</para>
///   <para>This component can track the following data from PurchaseOrder:</para>
///   <para>- <b>ItemName</b>: Reference to the item to be ordered.  Required.</para>
///   <para>- <b>ItemId</b>: Reference to the item to be ordered.  Required.</para>
///   <para>- <b>ItemDescription</b>: Individual item description. Optional.</para>
///   <para>- <b>ItemQuantity</b>: Number of items ordered.  Required.</para>
///   <para>- <b>ItemRate</b>: Amount expected to be paid for each item.  Required.</para>
///   <para>- <b>ItemAmount</b>: Amount expected to be paid for this line. Required.</para>
///   <para>- <b>ItemClassName</b>: Reference to the class associated with the item. Optional.</para>
///   <para>- <b>ItemClassId</b>: Reference to the class associated with the item. Optional.</para>
///   <para>- <b>ItemCustomerName</b>: The customer this item refers to. Optional.</para>
///   <para>- <b>ItemCustomerId</b>: The customer this item refers to. Optional.</para>
///   <para>- <b>ItemGroupName</b>: Reference to item group of this line. Prohibited if item reference is to an item in an item group. Optional.</para>
///   <para>- <b>ItemGroupId</b>: Reference to item group of this line. Prohibited if item reference is to an item in an item group. Optional.</para>
///   <para>- <b>ItemRatePercent</b>: Percentage markup or markdown of item. Optional.</para>
///   <para>- <b>ItemServiceDate</b>: Date that services were provided. Optional.</para>
///   <para>- <b>Id</b>: Object reference.</para>
///   <para>- <b>IsToBePrinted</b>: Whether this transaction is to be printed. Default is set to true.</para>
///   <para>- <b>ExpectedDate</b>: Date shipment is expected.</para>
///   <para>- <b>DueDate</b>: Date when payment is due.</para>
///   <para>- <b>Memo</b>: Memo to appear on internal reports only.</para>
///   <para>- <b>VendorName</b>: Reference to the vendor for this transaction.  Required when adding.</para>
///   <para>- <b>VendorId</b>: Reference to the vendor for this transaction.  Required when adding.</para>
///   <para>- <b>VendorAddress</b>: Address of vendor.</para>
///   <para>- <b>VendorMessage</b>: Message to appear to vendor.</para>
///   <para>- <b>TermsName</b>: Reference to terms of payment.</para>
///   <para>- <b>TermsId</b>: Reference to terms of payment.</para>
///   <para>- <b>ShipToName</b>: Reference to entity to whom shipment is to be made.</para>
///   <para>- <b>ShipToId</b>: Reference to entity to whom shipment is to be made.</para>
///   <para>- <b>ShippingAddress</b>: Address to ship to.</para>
///   <para>- <b>ShipMethodName</b>: Reference to preferred method of shipping.</para>
///   <para>- <b>ShipMethodId</b>: Reference to preferred method of shipping.</para>
///   <para>- <b>RefNumber</b>: Reference number for the transaction.</para>
///   <para>- <b>TransactionDate</b>: Date of transaction.</para>
///   <para>- <b>TotalAmount</b>: The total amount.</para>
///   <para>- <b>ItemCount</b>: Number of line items.</para>
/// </summary>
[DefaultEvent("OnWarning")]
[LicenseProvider(typeof(nsoftware.IBizQB.PurchaseorderExtraValues))]
public partial class Purchaseorder : System.ComponentModel.Component, nsoftware.core.ibq31cv {

	private System.ComponentModel.License lob = null;
	private static readonly object licenseManagerLock = new object();


	#region Event Handling for OnError

  /// <summary>Information about errors during data delivery.</summary>
	[Description("Information about errors during data delivery.")]
	public event OnErrorHandler OnError;

  /// <summary>
  /// Raises OnError with the core description converted to a string. The event is skipped entirely
  /// when there are no subscribers.
  /// </summary>
  private void __n24dbb62f44a9e0c0430257ca(int errorCode, nsoftware.core.j2cs.ibq31t description) {
		if (OnError != null) {
			PurchaseorderErrorEventArgs e = new PurchaseorderErrorEventArgs();

			e._ErrorCode = errorCode;
			e._Description = nsoftware.core.j2cs.ibq31t.a(description);

			// Exceptions thrown by a handler are swallowed, so a faulty subscriber cannot break
			// the operation that reported the error.
			try { OnError(this, e); }
			catch {}
		}
	}

	#endregion

	#region Event Handling for OnStatus

  /// <summary>Shows the progress of the QuickBooks connection.</summary>
	[Description("Shows the progress of the QuickBooks connection.")]
	public event OnStatusHandler OnStatus;

  /// <summary>
  /// Explicit implementation of the core callback interface. The core object calls this with status
  /// text during connection work.
  /// </summary>
  void nsoftware.core.ibq31v.a(nsoftware.core.j2cs.ibq31t message) {
		if (OnStatus != null) {
			PurchaseorderStatusEventArgs e = new PurchaseorderStatusEventArgs();

			e._Message = nsoftware.core.j2cs.ibq31t.a(message);

			// Handler exceptions are swallowed so status reporting cannot interrupt the QuickBooks
			// operation in progress.
			try { OnStatus(this, e); }
			catch {}
		}
	}

	#endregion

	#region Event Handling for OnWarning

  /// <summary>Fired when a warning occurs.</summary>
	[Description("Fired when a warning occurs.")]
	public event OnWarningHandler OnWarning;

  /// <summary>
  /// Explicit implementation of the core warning callback. The overload differs from the status
  /// callback only by the leading code argument.
  /// </summary>
  void nsoftware.core.ibq31v.a(int code, nsoftware.core.j2cs.ibq31t description) {
		if (OnWarning != null) {
			PurchaseorderWarningEventArgs e = new PurchaseorderWarningEventArgs();

			e._Code = code;
			e._Description = nsoftware.core.j2cs.ibq31t.a(description);

			// As with the other events, a throwing handler is ignored, and the operation that
			// raised the warning continues.
			try { OnWarning(this, e); }
			catch {}
		}
	}

	#endregion

  #region Properties
  
	/// <summary>
	/// Shown in parentheses so the property grid lists it at the top. The value is always empty,
	/// and assignments are ignored; the attached editor is what the designer uses.
	/// </summary>
	[ParenthesizePropertyName(true)]
	[EditorAttribute(typeof(AboutPurchaseorderTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public string About {
		get {
			return "";
		}
		set {
		}
	}


  /// <summary>
	///   Date when payment is due.
	/// 
	/// This property holds the date when payment is due.
	/// </summary>
  [Description("Date when payment is due.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string DueDate {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.aa());
		}
		set {
			// Every setter follows the same rule: core exceptions are rethrown as
			// IBizQBPurchaseorderException, so callers only need to catch that one type.
			try { obj.i(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Date shipment is expected.
	/// 
	/// Use this property to hold the date shipment is expected.
	/// </summary>
  [Description("Date shipment is expected.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string ExpectedDate {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.u());
		}
		set {
			try { obj.h(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   An alphanumerical identifier generated by the server.
	/// 
	/// This property holds an alphanumerical string that uniquely identifies the PurchaseOrder.
	/// </summary>
  [Description("An alphanumerical identifier generated by the server.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public string Id {
		get {
			// Read-only here. The value comes from the core object after Get or Add, not from the
			// caller.
			return nsoftware.core.j2cs.ibq31t.a(obj.z());
		}
	}

  /// <summary>
	///   Whether this transaction is to be printed.
	/// 
	/// Whether this transaction is to be printed. Default is set to true.
	/// </summary>
  [Description("Whether this transaction is to be printed.")]
	[Category("PurchaseOrder")]
	[DefaultValue(true)]
	public bool IsToBePrinted {
		get {
			return obj.ac();
		}
		set {
			try { obj.a(value); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Memo to appear on internal reports only.
	/// 
	/// This property holds a memo that will appear on internal reports only.
	/// </summary>
  [Description("Memo to appear on internal reports only.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string Memo {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.ab());
		}
		set {
			try { obj.n(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

	/// <summary>
	/// The indexer properties have setters, but the constructor already assigns each one to an
	/// indexer bound to the core object. Replacing one breaks that link for any later reads through
	/// it.
	/// </summary>
	public ItemNameIndexer ItemName {
		get {
			return _ItemName;
		}
		set {
			_ItemName = value;
		}
	}
  /// <summary>
	///   Reference to the item to be ordered.
	/// 
	/// Use this property to hold a reference to the item that will be ordered.
	/// </summary>
	private ItemNameIndexer _ItemName;

	public ItemIdIndexer ItemId {
		get {
			return _ItemId;
		}
		set {
			_ItemId = value;
		}
	}
  /// <summary>
	///   Reference to the item to be ordered.
	/// 
	/// Use this property to hold a reference to the item that will be ordered.
	/// </summary>
	private ItemIdIndexer _ItemId;

	public ItemAmountIndexer ItemAmount {
		get {
			return _ItemAmount;
		}
		set {
			_ItemAmount = value;
		}
	}
  /// <summary>
	///   Amount expected to be paid for this line.
	/// 
	/// Use this property to hold the amount expected to be paid for this line.
	/// </summary>
	private ItemAmountIndexer _ItemAmount;

	public ItemClassNameIndexer ItemClassName {
		get {
			return _ItemClassName;
		}
		set {
			_ItemClassName = value;
		}
	}
  /// <summary>
	///   Reference to the class associated with the item.
	/// 
	/// Use this property to hold the class associated with the item.
	/// </summary>
	private ItemClassNameIndexer _ItemClassName;

	public ItemClassIdIndexer ItemClassId {
		get {
			return _ItemClassId;
		}
		set {
			_ItemClassId = value;
		}
	}
  /// <summary>
	///   Reference to the class associated with the item.
	/// 
	/// Use this property to hold a reference to the class associated with the item.
	/// </summary>
	private ItemClassIdIndexer _ItemClassId;

	public ItemCustomerNameIndexer ItemCustomerName {
		get {
			return _ItemCustomerName;
		}
		set {
			_ItemCustomerName = value;
		}
	}
  /// <summary>
	///   The customer this item refers to.
	/// 
	/// The customer this item refers to.
	/// </summary>
	private ItemCustomerNameIndexer _ItemCustomerName;

	public ItemCustomerIdIndexer ItemCustomerId {
		get {
			return _ItemCustomerId;
		}
		set {
			_ItemCustomerId = value;
		}
	}
  /// <summary>
	///   The customer this item refers to.
	/// 
	/// Use this property to hold the customer the item refers to.
	/// </summary>
	private ItemCustomerIdIndexer _ItemCustomerId;

  /// <summary>
	///   Number of line items.
	/// 
	/// This property holds the number of line items.
	/// </summary>
  [Description("Number of line items.")]
	[Category("PurchaseOrder")]
	[DefaultValue(0)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public int ItemCount {
		get {
			// The line-item indexers address lines by index, so an index should lie below this
			// count. Setting the count is how lines are added or removed before filling them in.
			return obj.ax();
		}
		set {
			try { obj.o(value); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

	public ItemDescriptionIndexer ItemDescription {
		get {
			return _ItemDescription;
		}
		set {
			_ItemDescription = value;
		}
	}
  /// <summary>
	///   Individual item description.
	/// 
	/// Use this property to hold individual item descriptions.
	/// </summary>
	private ItemDescriptionIndexer _ItemDescription;

	public ItemGroupNameIndexer ItemGroupName {
		get {
			return _ItemGroupName;
		}
		set {
			_ItemGroupName = value;
		}
	}
  /// <summary>
	///   Reference to item group of this line.
	/// 
	/// Reference to item group of this line. Prohibited if item reference is to an item in an item group.
	/// </summary>
	private ItemGroupNameIndexer _ItemGroupName;

	public ItemGroupIdIndexer ItemGroupId {
		get {
			return _ItemGroupId;
		}
		set {
			_ItemGroupId = value;
		}
	}
  /// <summary>
	///   Reference to item group of this line.
	/// 
	/// Reference to item group of this line. Prohibited if item reference is to an item in an item group.
	/// </summary>
	private ItemGroupIdIndexer _ItemGroupId;

	public ItemQuantityIndexer ItemQuantity {
		get {
			return _ItemQuantity;
		}
		set {
			_ItemQuantity = value;
		}
	}
  /// <summary>
	///   Number of items ordered.
	/// 
	/// Use thius property to hold the number of items ordered.
	/// </summary>
	private ItemQuantityIndexer _ItemQuantity;

	public ItemRateIndexer ItemRate {
		get {
			return _ItemRate;
		}
		set {
			_ItemRate = value;
		}
	}
  /// <summary>
	///   Amount expected to be paid for each item.
	/// 
	/// Use this property to hold the amount expected to be paid for each item.
	/// </summary>
	private ItemRateIndexer _ItemRate;

	public ItemRatePercentIndexer ItemRatePercent {
		get {
			return _ItemRatePercent;
		}
		set {
			_ItemRatePercent = value;
		}
	}
  /// <summary>
	///   Percentage markup or markdown of item.
	/// 
	/// Use this property to hold the percentage markup or markdown  of item.
	/// </summary>
	private ItemRatePercentIndexer _ItemRatePercent;

	public ItemServiceDateIndexer ItemServiceDate {
		get {
			return _ItemServiceDate;
		}
		set {
			_ItemServiceDate = value;
		}
	}
  /// <summary>
	///   Date that services were provided.
	/// 
	/// Use this property to hold the date that services were provided.
	/// </summary>
	private ItemServiceDateIndexer _ItemServiceDate;

  /// <summary>
	///   The last XML response aggregate received from QuickBooks.
	/// 
	/// After a successful operation, this property holds the XML response, if available, for the last operation performed on the data object and the component.
	/// </summary>
  [Description("The last XML response aggregate received from QuickBooks.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string QBResponseAggregate {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.a8());
		}
		set {
			try { obj.ai(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   An aggregate consisting of various QuickBooks connection properties.
	/// 
	/// Use this to get/set an aggregate that consists of various QuickBooks connection properties.
	/// </summary>
  [Description("An aggregate consisting of various QuickBooks connection properties.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string QBConnectionString {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.bp());
		}
		set {
			try { obj.ar(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   The file currently open in QuickBooks.
	/// 
	/// This property contains the file path of the QuickBooks company file that is currently open.
	/// </summary>
  [Description("The file currently open in QuickBooks.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public string QBOpenCompanyFile {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.bd());
		}
	}

  /// <summary>
	///   The mode of connection to QuickBooks.
	/// 
	/// Use this propery to hold the mode of connection to QuickBooks.
	/// </summary>
  [Description("The mode of connection to QuickBooks.")]
	[Category("PurchaseOrder")]
	[DefaultValue(0)]
	public PurchaseorderQBConnectionModes QBConnectionMode {
		get {
			// The core object stores the mode as an int. A value with no matching enum member
			// still casts without error.
			return (PurchaseorderQBConnectionModes) obj.bh();
		}
		set {
			// The enum is sent as its underlying int, so reordering the enum members changes the
			// value stored.
			try { obj.ah((int) value); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   The Id of the next message to be sent to QuickBooks.
	/// 
	/// The Id of the next message to be sent to QuickBooks. Use this with the CheckRequestStatus method.
	/// </summary>
  [Description("The Id of the next message to be sent to QuickBooks.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public string QBRequestId {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.bg());
		}
		set {
			try { obj.al(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   The version of QBXML used in the outgoing message.
	/// 
	/// This is the version of QBXML used in the outgoing message. This is set to 1.1 by default and there is normally no need to change this property.
	/// </summary>
  [Description("The version of QBXML used in the outgoing message.")]
	[Category("PurchaseOrder")]
	[DefaultValue("1.1")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public string QBXMLVersion {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.bm());
		}
		set {
			try { obj.aa(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Reference number for the transaction.
	/// 
	/// Use this property to hold the reference number for the transaction.
	/// </summary>
  [Description("Reference number for the transaction.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string RefNumber {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.r());
		}
		set {
			try { obj.b(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Reference to preferred method of shipping.
	/// 
	/// Use this property to hold the reference to preferred method of shipping.
	/// </summary>
  [Description("Reference to preferred method of shipping.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string ShipMethodName {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.p());
		}
		set {
			try { obj.m(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Reference to preferred method of shipping.
	/// 
	/// Use this property to hold the reference to preferred method of shipping.
	/// </summary>
  [Description("Reference to preferred method of shipping.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string ShipMethodId {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.f());
		}
		set {
			try { obj.f(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Address to ship to.
	/// 
	/// Use this property to hold the address the item will be shipped to.
	/// </summary>
  [Description("Address to ship to.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string ShippingAddress {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.e());
		}
		set {
			try { obj.j(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Reference to entity to whom shipment is to be made.
	/// 
	/// Use this property to hold the entity to whom shipment is to be made.
	/// </summary>
  [Description("Reference to entity to whom shipment is to be made.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string ShipToId {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.t());
		}
		set {
			try { obj.c(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Reference to entity to whom shipment is to be made.
	/// 
	/// Use this property to hold the entity to whom shipment is to be made.
	/// </summary>
  [Description("Reference to entity to whom shipment is to be made.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string ShipToName {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.d());
		}
		set {
			try { obj.o(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Reference to terms of payment.
	/// 
	/// Use this property to hold the reference to terms of payment.
	/// </summary>
  [Description("Reference to terms of payment.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string TermsName {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.s());
		}
		set {
			try { obj.k(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Reference to terms of payment.
	/// 
	/// Use this property to hold the reference to terms of payment.
	/// </summary>
  [Description("Reference to terms of payment.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string TermsId {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.l());
		}
		set {
			try { obj.e(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   The total amount.
	/// 
	/// This property contains the total amount.
	/// </summary>
  [Description("The total amount.")]
	[Category("PurchaseOrder")]
	[DefaultValue(0)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(true)]
	public int TotalAmount {
		get {
			// An int, and read-only. It is produced by the core object rather than computed from
			// the line amounts here.
			return obj.q();
		}
	}

  /// <summary>
	///   Date of transaction.
	/// 
	/// Use this property to hold the date of transaction.
	/// </summary>
  [Description("Date of transaction.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string TransactionDate {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.k());
		}
		set {
			try { obj.p(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Reference to the vendor for this transaction.
	/// 
	/// Use this property to hold the reference to the vendor for this transaction.
	/// Please note a vendor must be selected when adding a PurchaseOrder.
	/// </summary>
  [Description("Reference to the vendor for this transaction.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string VendorName {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.g());
		}
		set {
			try { obj.a(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Reference to the vendor for this transaction.
	/// 
	/// Use this property to hold a reference to the vendor for this transaction.
	/// Please note a vendor must be selected when adding a PurchaseOrder.
	/// </summary>
  [Description("Reference to the vendor for this transaction.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string VendorId {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.o());
		}
		set {
			try { obj.d(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Address of vendor.
	/// 
	/// Use this property to hold the address of the vendor.
	/// </summary>
  [Description("Address of vendor.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string VendorAddress {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.x());
		}
		set {
			try { obj.l(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  /// <summary>
	///   Message to appear to vendor.
	/// 
	/// Use this property to hold the message to appear to vendor.
	/// </summary>
  [Description("Message to appear to vendor.")]
	[Category("PurchaseOrder")]
	[DefaultValue("")]
	public string VendorMessage {
		get {
			return nsoftware.core.j2cs.ibq31t.a(obj.v());
		}
		set {
			try { obj.g(nsoftware.core.j2cs.ibq31t.a(value)); }
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
	}

  #endregion

  #region Methods

  /// <summary>
	///   Set or retrieve a runtime configuration setting.
	/// 
	/// Used to set or retrieve a runtime configuration setting. Configuration settings are intended for debugging purposes and should only be used when advised to do so by technical support.
	/// </summary>
  public string Config(string configurationString) {
		try {
		    // The configuration string is passed to the core object as is, and the result comes
		    // back as a string. Its format is defined by the core object.
		    return nsoftware.core.j2cs.ibq31t.a(obj.av(nsoftware.core.j2cs.ibq31t.a(configurationString)));
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Allows getting the C# object properties.
	/// 
	/// Use this method to retrieve component properties that have not been exposed directly. Pass the field name as either the field name or its HTML escape equivalent.
	/// </summary>
  public string GetSpecialField(string fieldName) {
		try {
		    return nsoftware.core.j2cs.ibq31t.a(obj.ao(nsoftware.core.j2cs.ibq31t.a(fieldName)));
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Allows setting of the C# object properties.
	/// 
	/// Use this method to set component properties that have not been exposed directly. Pass the field name as either the field name or its HTML escape equivalent, and the new value.
	/// </summary>
  public void SetSpecialField(string fieldName, string newValue) {
		try {
		    obj.c(nsoftware.core.j2cs.ibq31t.a(fieldName), nsoftware.core.j2cs.ibq31t.a(newValue));
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Add a transaction.
	/// 
	/// This method adds a transaction into the selected QuickBooks company file. This method will only work if PurchaseOrder properties are set.
	/// </summary>
  public void Add() {
		try {
		    // Sends the current property values as a new purchase order. Core failures surface as
		    // IBizQBPurchaseorderException.
		    obj.an();
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Deletes a transaction.
	/// 
	/// Use this method to delete a PurchaseOrder from the selected QuickBooks company file.
	/// </summary>
  public void Delete() {
		try {
		    obj.a9();
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Gets a transaction.
	/// 
	/// Use this method to retrieve the PurchaseOrder identified by the given id.
	/// </summary>
  public void Get(string id) {
		try {
		    // Loads the purchase order with this id into the properties and line indexers,
		    // replacing what they held.
		    obj.ae(nsoftware.core.j2cs.ibq31t.a(id));
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Resets all properties to their default values.
	/// 
	/// Use this method to reset all PurchaseOrder properties to their default values.
	/// </summary>
  public void Reset() {
		try {
		    // Restores the core object's defaults, including the line items.
		    obj.bc();
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Opens a QuickBooks session.
	/// 
	/// Opens a QuickBooks session.
	/// </summary>
  public void OpenQBConnection() {
		try {
		    obj.bo();
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Closes a QuickBooks session.
	/// 
	/// Closes a QuickBooks session opened with the OpenQBConnection method.
	/// </summary>
  public void CloseQBConnection() {
		try {
		    obj.br();
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Creates a transaction based on the given XML data.
	/// 
	/// Creates a PurchaseOrder object based on the given XML data. 
	/// </summary>
  public void AXMImport(string XMLData) {
		try {
		    // Loads properties from the given XML. AXMExport produces text in the form this
		    // accepts.
		    obj.ag(nsoftware.core.j2cs.ibq31t.a(XMLData));
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Streams the Purchaseorder object to xml formatted data.
	/// 
	/// The AXMExport functions streams the PurchaseOrder object to xml formatted data.
	/// </summary>
  public string AXMExport() {
		try {
		    return nsoftware.core.j2cs.ibq31t.a(obj.at());
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Adds a transaction to the web export file.
	/// 
	/// Use this method to add a PurchaseOrder transaction to the web export file. When using the web connector, this method should be used instead of the Add method, and the Update method should then be executed once all requests have been added.
	/// </summary>
  public void WebExport() {
		try {
		    // Queues the request for the web export file rather than sending it. Update is run
		    // after all requests are queued.
		    obj.a6();
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Checks the status of a request message.
	/// 
	/// Checks the status of a request message. Requires a requestId as an argument.
	/// </summary>
  public string CheckRequestStatus(string requestId) {
		try {
		    // Pass a value read from QBRequestId before the request was sent.
		    return nsoftware.core.j2cs.ibq31t.a(obj.an(nsoftware.core.j2cs.ibq31t.a(requestId)));
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Gets the value of the custom field specified by fieldName.
	/// 
	/// Use this method to get the value of the custom field specified by fieldName.
	/// </summary>
  public string GetCustomField(string fieldName) {
		try {
		    return nsoftware.core.j2cs.ibq31t.a(obj.af(nsoftware.core.j2cs.ibq31t.a(fieldName)));
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Sets the custom field specified by fieldName to the value indicated by fieldValue.
	/// 
	/// Use this method to set the custom field specified by fieldName to the value indicated by fieldValue.
	/// </summary>
  public void SetCustomField(string fieldName, string fieldValue) {
		try {
		    obj.b(nsoftware.core.j2cs.ibq31t.a(fieldName), nsoftware.core.j2cs.ibq31t.a(fieldValue));
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  /// <summary>
	///   Updates a transaction.
	/// 
	/// This method will update a PurchaseOrder in the selected QuickBooks company file.
	/// </summary>
  public void Update() {
		try {
		    obj.ao();
		}
		catch (nsoftware.core.ibq31dt ex) {
			throw new IBizQBPurchaseorderException(ex);
		}
	}

  #endregion

	#region ItemNameIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemNameIndexer {
  internal ItemNameIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  /// <summary>
  /// The index goes straight to the core object, which decides how out-of-range values fail. Its
  /// exceptions are rethrown as IBizQBPurchaseorderException.
  /// </summary>
  public string this[int index] {
		get {
			try {
				return nsoftware.core.j2cs.ibq31t.a(obj.w(index));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.r(index, nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemIdIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemIdIndexer {
  internal ItemIdIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  public string this[int index] {
		get {
			try {
				return nsoftware.core.j2cs.ibq31t.a(obj.u(index));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.j(index, nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemAmountIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemAmountIndexer {
  internal ItemAmountIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  /// <summary>
  /// Amounts are ints at this layer, matching TotalAmount.
  /// </summary>
  public int this[int index] {
		get {
			try {
				return obj.ae(index);
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.f(index, value);
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemClassNameIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemClassNameIndexer {
  internal ItemClassNameIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  public string this[int index] {
		get {
			try {
				return nsoftware.core.j2cs.ibq31t.a(obj.x(index));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.i(index, nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemClassIdIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemClassIdIndexer {
  internal ItemClassIdIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  public string this[int index] {
		get {
			try {
				return nsoftware.core.j2cs.ibq31t.a(obj.q(index));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.l(index, nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemCustomerNameIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemCustomerNameIndexer {
  internal ItemCustomerNameIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  public string this[int index] {
		get {
			try {
				return nsoftware.core.j2cs.ibq31t.a(obj.ad(index));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.k(index, nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemCustomerIdIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemCustomerIdIndexer {
  internal ItemCustomerIdIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  public string this[int index] {
		get {
			try {
				return nsoftware.core.j2cs.ibq31t.a(obj.z(index));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.p(index, nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemDescriptionIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemDescriptionIndexer {
  internal ItemDescriptionIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  public string this[int index] {
		get {
			try {
				return nsoftware.core.j2cs.ibq31t.a(obj.ag(index));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.h(index, nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemGroupNameIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemGroupNameIndexer {
  internal ItemGroupNameIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  public string this[int index] {
		get {
			try {
				return nsoftware.core.j2cs.ibq31t.a(obj.m(index));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.s(index, nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemGroupIdIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemGroupIdIndexer {
  internal ItemGroupIdIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  public string this[int index] {
		get {
			try {
				return nsoftware.core.j2cs.ibq31t.a(obj.s(index));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.m(index, nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemQuantityIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemQuantityIndexer {
  internal ItemQuantityIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  /// <summary>
  /// Quantities are ints, so fractional quantities cannot be expressed through this indexer.
  /// </summary>
  public int this[int index] {
		get {
			try {
				return obj.af(index);
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.c(index, value);
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemRateIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemRateIndexer {
  internal ItemRateIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  public int this[int index] {
		get {
			try {
				return obj.p(index);
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.d(index, value);
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemRatePercentIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemRatePercentIndexer {
  internal ItemRatePercentIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  /// <summary>
  /// Whole-number percentage per line, passed through unchanged.
  /// </summary>
  public int this[int index] {
		get {
			try {
				return obj.n(index);
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.g(index, value);
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	#region ItemServiceDateIndexer Subclass for Purchaseorder

/**
* The collection of the object's line items.
*
* This is a collection of the object's line items.
**/
public partial class ItemServiceDateIndexer {
  internal ItemServiceDateIndexer(object obj) {
    this.obj = (nsoftware.core.ibq31cb)obj;
  }

  public string this[int index] {
		get {
			try {
				return nsoftware.core.j2cs.ibq31t.a(obj.y(index));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
		set {
			try {
				obj.o(index, nsoftware.core.j2cs.ibq31t.a(value));
			}
			catch (nsoftware.core.ibq31dt ex) {
				throw new IBizQBPurchaseorderException(ex);
			}
		}
  }
}
	#endregion


	public Purchaseorder() : this(null, null) {
	}

	public Purchaseorder(IContainer container) : this(container, null) {
	}

	public Purchaseorder(string initstr) : this(null, initstr) {
	}

	/// <summary>
	/// Every constructor overload ends here. The steps run in a fixed order: register with the
	/// container, build the core object and its indexers, seed the defaults, then check the
	/// licence. The licence check comes last so that a failure there never leaves the property
	/// state half built.
	/// </summary>
	public Purchaseorder(IContainer container, string initstr) {
		// Stays null unless the standard LicenseManager path below succeeds. Dispose relies on
		// this to know whether a licence object is held.
		lob = null;
    // A non-null initstr is treated as a licence string and takes precedence over every
    // LicenseManager path below.
    string license = initstr;

		// Adding to the container lets a designer-hosted container dispose this component along
		// with its other members.
		if (container != null)
			container.Add(this);


		// Any core exception thrown while the core object is built or seeded is swallowed, so
		// construction still reaches the licence check.
		try {
			// The component is passed twice. The core object uses it both as owner and as the
			// receiver of the status and warning callbacks, which this class implements
			// explicitly.
			obj = new nsoftware.core.ibq31cb(this, this);

			// All fourteen line-item indexers wrap the same core object. A value set through one
			// indexer is therefore stored on the same line records that the others read.
			_ItemName = new ItemNameIndexer(obj);

			_ItemId = new ItemIdIndexer(obj);

			_ItemAmount = new ItemAmountIndexer(obj);

			_ItemClassName = new ItemClassNameIndexer(obj);

			_ItemClassId = new ItemClassIdIndexer(obj);

			_ItemCustomerName = new ItemCustomerNameIndexer(obj);

			_ItemCustomerId = new ItemCustomerIdIndexer(obj);

			_ItemDescription = new ItemDescriptionIndexer(obj);

			_ItemGroupName = new ItemGroupNameIndexer(obj);

			_ItemGroupId = new ItemGroupIdIndexer(obj);

			_ItemQuantity = new ItemQuantityIndexer(obj);

			_ItemRate = new ItemRateIndexer(obj);

			_ItemRatePercent = new ItemRatePercentIndexer(obj);

			_ItemServiceDate = new ItemServiceDateIndexer(obj);

			// Seeds the core object with the same values the DefaultValue attributes declare:
			// empty strings for the text properties, true for IsToBePrinted and 0 for
			// QBConnectionMode. If a default is changed here, the matching attribute must change
			// too, or the designer will serialize values it wrongly thinks differ from the
			// default.
			obj.i(nsoftware.core.j2cs.ibq31t.a("")); obj.h(nsoftware.core.j2cs.ibq31t.a("")); obj.a(true); obj.n(nsoftware.core.j2cs.ibq31t.a("")); obj.ai(nsoftware.core.j2cs.ibq31t.a("")); obj.ar(nsoftware.core.j2cs.ibq31t.a("")); obj.ah(0); obj.b(nsoftware.core.j2cs.ibq31t.a("")); obj.m(nsoftware.core.j2cs.ibq31t.a("")); obj.f(nsoftware.core.j2cs.ibq31t.a("")); obj.j(nsoftware.core.j2cs.ibq31t.a("")); obj.c(nsoftware.core.j2cs.ibq31t.a("")); obj.o(nsoftware.core.j2cs.ibq31t.a("")); obj.k(nsoftware.core.j2cs.ibq31t.a("")); obj.e(nsoftware.core.j2cs.ibq31t.a("")); obj.p(nsoftware.core.j2cs.ibq31t.a("")); obj.a(nsoftware.core.j2cs.ibq31t.a("")); obj.d(nsoftware.core.j2cs.ibq31t.a("")); obj.l(nsoftware.core.j2cs.ibq31t.a("")); obj.g(nsoftware.core.j2cs.ibq31t.a(""));



		} catch (nsoftware.core.ibq31dt) {}

    // An explicit licence string goes straight to the core check, and no LicenseManager lookup
    // happens at all.
    if (license != null) {
  		nsoftware.core.ibq31dy.a(39, typeof(nsoftware.IBizQB.Purchaseorder), license);
    } else {
    	// Requests that come from the local machine return early. In that case lob stays null and
    	// no LicenseManager validation runs.
    	if (FromLocalHost())
    		return;
	    // Inside an ASP.NET request at runtime, validation runs under a temporary LicenseContext
	    // instead of the one the host supplies.
	    if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
	      // The global LicenseManager context is swapped, so concurrent constructions are
	      // serialized on the LicenseManager type. This stops two threads from restoring each
	      // other's context.
	      lock (typeof(LicenseManager)) {
	        // The caller's context is saved so the finally block can put it back even when
	        // validation throws.
	        LicenseContext oldContext = LicenseManager.CurrentContext;
	        try { 
	          LicenseManager.CurrentContext = new nsoftware.core.ibq31cy(); 
	          // Locking the context stops other code from replacing CurrentContext while Validate
	          // runs. UnlockContext must be given the same lock object.
	          LicenseManager.LockContext(licenseManagerLock);
	          LicenseManager.Validate(typeof(nsoftware.IBizQB.Purchaseorder), this);
	        }
	        catch(Exception) {
	          // A failed validation is not rethrown here. The outcome is reported to the core
	          // check with a state of 0, and that call decides what happens next.
	          int licenseState = 0;
	          nsoftware.core.ibq31dy.a(39, typeof(nsoftware.IBizQB.Purchaseorder), ref licenseState);
	        }
	        finally {
	          // Unlock comes before restoring the old context, because CurrentContext cannot be
	          // set while the context is locked.
	          LicenseManager.UnlockContext(licenseManagerLock);					
	          LicenseManager.CurrentContext = oldContext;
	        }
	      }
    	}
      else {
				// Outside a web request, or at design time, LicenseManager.Validate throws
				// LicenseException when no valid licence is found. This makes the constructor
				// fail. On success the returned licence is kept so Dispose can release it.
				lob = LicenseManager.Validate(typeof(nsoftware.IBizQB.Purchaseorder), this);
      }
  	}
	}

  #region IDisposable Implementation

  /// <summary>
  /// Releases the licence object at most once, then the core object, then the base Component.
  /// </summary>
  protected override void Dispose(bool disposing) {
    if (lob != null) {
      lob.Dispose();
      // Cleared after disposal so a repeated Dispose call does not dispose the licence object
      // twice.
      lob = null;
    }
   

    // The core object owns the connection state. It is disposed before base.Dispose, which removes
    // the component from its container.
    obj.Dispose();
    base.Dispose(disposing);
  }

  #endregion
  /// <summary>
  /// Kept in its own method so that any failure touching System.Web happens inside a call the
  /// caller can catch, rather than in the caller's own body.
  /// </summary>
  private object GetHttpContextBase() {
    // HttpContext.Current is null outside an ASP.NET request, so callers treat null as "not
    // running in a web request".
    return HttpContext.Current;
  }    

  /// <summary>
  /// Never throws. Any exception from reading the web context becomes null, which takes the non-web
  /// licence path.
  /// </summary>
  private object GetHttpContext() {
    try {
      return this.GetHttpContextBase();
    }
    catch {
      return null;
    }
  }

  /// <summary>
  /// True only when there is a current web request and its client address matches this host.
  /// Without a web context it always returns false.
  /// </summary>
  private bool FromLocalHostBase() {
    object httpContext = this.GetHttpContext();
    if (httpContext != null) 
    {
      try
      {
        HttpContext ctx = (HttpContext)httpContext;
        // Only the first address that the host name resolves to is compared. A client arriving on
        // another of this machine's addresses does not match here.
        string hostaddr = Dns.Resolve(Dns.GetHostName()).AddressList[0].ToString();
        if (ctx.Request.UserHostAddress.Equals(hostaddr))
          return true;

        if (ctx.Request.UserHostAddress.StartsWith("127.0.0."))
          return true;
      }
      catch (Exception)
      {
      }
    }
    // Missing context, resolution failures and a null client address all end here as false.
    return false;
  }

  /// <summary>
  /// Wraps the check so that even an exception escaping the inner method cannot abort construction.
  /// The result is simply false.
  /// </summary>
  private bool FromLocalHost() {
    try {
      return this.FromLocalHostBase();
    }
    catch {
      return false;
    }
  }
	
  #region Internal

  public delegate void OnErrorHandler(object sender, PurchaseorderErrorEventArgs e);
  public delegate void OnStatusHandler(object sender, PurchaseorderStatusEventArgs e);
  public delegate void OnWarningHandler(object sender, PurchaseorderWarningEventArgs e);
	#endregion

}
}
