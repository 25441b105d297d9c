namespace nsoftware.IBizQB {
	using System;
	using System.ComponentModel;
	using System.Threading;
	using nsoftware.core;
	using j2cs = nsoftware.core.j2cs;
	
	/// <summary>The Salesorder component is used to manage sales orders in QuickBooks.</summary>
	///
	/// <remarks>
	/// <para> <b>Provisioning a Salesorder Transaction</b> </para>
	/// <para>The following table lists the SalesOrder properties and their QBXML counterparts. Required fields have been indicated with an asterisk. For each of these fields, the component provides a default value which will be used if the field is left blank or unchanged.</para>
	/// <para> </para>
	/// <para> <table borderWidth="2" borderColor="#808080" cellpadding="5">
	/// <tr bgColor="#D7D7F9">
	///<td><b>Property</b></td>
	///<td><b>Field Name</b></td>
	///<td><b>QBXML Counterpart</b></td>
	///<td><b>Description</b></td>
	///</tr>
	///<tr>
	///<td>CustomerName</td>
	///<td>CustomerRef</td>
	///<td>FullName</td>
	///<td>Full name of the customer or customer job specified on the main transaction line.</td>
	///</tr>
	///<tr>
	///<td>CustomerId</td>
	///<td>CustomerRef</td>
	///<td>ListID</td>
	///<td>ID used to identify the customer or customer job specified on the main transaction line.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>BillingAddress</td>
	///<td></td>
	///<td>BillAddress</td>
	///<td>Address where any statements, charges, etc. are sent. Formatted with commas separating fields and \n separating lines.</td>
	///</tr>
	///<tr>
	///<td>ShippingAddress</td>
	///<td></td>
	///<td>ShipAddress</td>
	///<td>Address where the transaction is shipped to (or the service is performed at). Formatted with commas separating fields and \n separating lines.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>PONumber</td>
	///<td></td>
	///<td>PONumber</td>
	///<td>Purchase order number from the transaction form.</td>
	///</tr>
	///<tr>
	///<td>TermsName</td>
	///<td>TermsRef</td>
	///<td>FullName</td>
	///<td>Full name of the associated terms of payment.</td>
	///</tr>
	///<tr>
	///<td>TermsId</td>
	///<td>TermsRef</td>
	///<td>ListID</td>
	///<td>ID used to identify the associated terms of payment.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>DueDate</td>
	///<td></td>
	///<td>DueDate</td>
	///<td>Date for when money for this sales order is due.</td>
	///</tr>
	///<tr>
	///<td>SalesRepName</td>
	///<td>SalesRepRef</td>
	///<td>FullName</td>
	///<td>Full name of the associated sales representative.</td>
	///</tr>
	///<tr>
	///<td>SalesRepId</td>
	///<td>SalesRepRef</td>
	///<td>ListID</td>
	///<td>ID used to identify the associated sales representative.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>ShipDate</td>
	///<td></td>
	///<td>ShipDate</td>
	///<td>Date when the product was actually shipped or services were rendered.</td>
	///</tr>
	///<tr>
	///<td>ShipMethodName</td>
	///<td>ShipMethodRef</td>
	///<td>FullName</td>
	///<td>Full name of the associated ship method.</td>
	///</tr>
	///<tr>
	///<td>ShipMethodId</td>
	///<td>ShipMethodRef</td>
	///<td>ListID</td>
	///<td>ID used to identify the associated ship method.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>TaxItemName</td>
	///<td>ItemSalesTaxRef</td>
	///<td>FullName</td>
	///<td>Full name of the associated tax item.</td>
	///</tr>
	///<tr>
	///<td>TaxItemId</td>
	///<td>ItemSalesTaxRef</td>
	///<td>ListID</td>
	///<td>ID used to identify the associated tax item.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>IsManuallyClosed</td>
	///<td></td>
	///<td>IsManuallyClosed</td>
	///<td>* Whether or not sales order should be manually closed. Possible values: "True" or "False".</td>
	///</tr>
	///<tr>
	///<td>IsToBePrinted</td>
	///<td></td>
	///<td>IsToBePrinted</td>
	///<td>Whether or not to print the sales order. Possible values: "True" or "False".</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>RefNumber</td>
	///<td></td>
	///<td>RefNumber</td>
	///<td>Reference number for the transaction.</td>
	///</tr>
	///<tr>
	///<td>Memo</td>
	///<td></td>
	///<td>Memo</td>
	///<td>Memo to be printed internally.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>CustomerMessageName</td>
	///<td>CustomerMsgRef</td>
	///<td>FullName</td>
	///<td>Full name of the associated customer message.</td>
	///</tr>
	///<tr>
	///<td>CustomerMessageId</td>
	///<td>CustomerMsgRef</td>
	///<td>ListID</td>
	///<td>ID used to identify the associated customer message.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>Id</td>
	///<td></td>
	///<td>TxnId</td>
	///<td>ID used to identify the sales order. The ID is assigned within QuickBooks and cannot be modified by the Salesorder component.</td>
	///</tr>
	///<tr>
	///<td>TransactionDate</td>
	///<td></td>
	///<td>TxnDate</td>
	///<td>* Date for the sales order. The default value is the current day.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>ItemCount</td>
	///<td></td>
	///<td>SalesOrderLineAdd</td>
	///<td>Total amount of line items stored in the component.</td>
	///</tr>
	///<tr>
	///<td>Item.ItemName</td>
	///<td>ItemRef</td>
	///<td>FullName</td>
	///<td>Full name of the item on the line item.</td>
	///</tr>
	///<tr>
	///<td>Item.ItemId</td>
	///<td>ItemRef</td>
	///<td>ListID</td>
	///<td>ID used to identify the item on the line item.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>Item.ItemGroupName</td>
	///<td>ItemGroupRef</td>
	///<td>FullName</td>
	///<td>Full name of the item group that the line item belongs to.</td>
	///</tr>
	///<tr>
	///<td>Item.ItemGroupId</td>
	///<td>ItemGroupRef</td>
	///<td>ListID</td>
	///<td>ID used to identify the item group that the line item belongs to.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>Item.ItemDescription</td>
	///<td></td>
	///<td>Desc</td>
	///<td>Description of the line item.</td>
	///</tr>
	///<tr>
	///<td>Item.ItemQuantity</td>
	///<td></td>
	///<td>Quantity</td>
	///<td>Quantity of the line items.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>Item.ItemRate</td>
	///<td></td>
	///<td>Rate</td>
	///<td>Rate of the line item.</td>
	///</tr>
	///<tr>
	///<td>Item.ItemRatePercent</td>
	///<td></td>
	///<td>RatePercent</td>
	///<td>Percentage rate of the line item.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>Item.ItemClassName</td>
	///<td>ClassRef</td>
	///<td>FullName</td>
	///<td>Full name of the class that the line item is to be associated with.</td>
	///</tr>
	///<tr>
	///<td>Item.ItemClassId</td>
	///<td>ClassRef</td>
	///<td>ListID</td>
	///<td>ID used to identify the class that the line item is to be associated with.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>Item.ItemAmount</td>
	///<td></td>
	///<td>Amount</td>
	///<td>Amount of the line item in the currency of the customer or vendor associated with this transaction.</td>
	///</tr>
	///<tr>
	///<td>Item.ItemTaxCodeName</td>
	///<td>SalesTaxCodeRef</td>
	///<td>FullName</td>
	///<td>Full name of the sales tax code of the line item.</td>
	///</tr>
	///<tr>
	///<td>Item.ItemTaxCodeId</td>
	///<td>SalesTaxCodeRef</td>
	///<td>ListID</td>
	///<td>ID used to identify the sales tax code of the line item.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>QBConnectionMode</td>
	///<td></td>
	///<td></td>
	///<td>The QuickBooks connection mode (single user or multiuser). Possible values: qbSingleUser (0) or qbMultiUser (1). This field is verified after a call to OpenQBConnection is made.</td>
	///</tr>
	///<tr>
	///<td>Amount</td>
	///<td></td>
	///<td></td>
	///<td>Amount of the transaction.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>Subtotal</td>
	///<td></td>
	///<td></td>
	///<td>Subtotal of the transaction.</td>
	///</tr>
	///<tr>
	///<td>SalesTaxTotal</td>
	///<td></td>
	///<td></td>
	///<td>Sales tax total of the transaction.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>IsFullyInvoiced</td>
	///<td></td>
	///<td></td>
	///<td>Whether or not the sales order is fully invoiced. Possible values: true or false.</td>
	///</tr>
	///<tr>
	///<td>QBResponseAggregate</td>
	///<td></td>
	///<td></td>
	///<td>The last XML response received from QuickBooks.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>QBOpenCompanyFile</td>
	///<td></td>
	///<td></td>
	///<td>The file currently open in QuickBooks.</td>
	///</tr>
	///<tr>
	///<td>QBConnectionString</td>
	///<td></td>
	///<td></td>
	///<td>The value of this field contains a connection string that is used by QuickBooks to link multiple connections. Although not recommended, an application developer can also use this field to trigger the creation of a new connection to QuickBooks.</td>
	///</tr>
	///<tr bgColor="#DDDDDD">
	///<td>QBXMLVersion</td>
	///<td></td>
	///<td></td>
	///<td>Required QBXML version.</td>
	///</tr>
	///<tr>
	///<td>QBRequestId</td>
	///<td></td>
	///<td></td>
	///<td>ID of the message to send to the QuickBooks Request Processor. This ID is matched against IDs of incoming messages received from the processor. QuickBooks uses these IDs when updating transaction records.</td>
	///</tr>
	///</table>
	///
	/// <para> Items marked with an asterisk are required.</para>
	/// </para>
	/// <para> </para>
	/// </remarks>
	[LicenseProviderAttribute(typeof(SalesorderExtraValues))]
	[DefaultEventAttribute("OnWarning")]
	public partial class Salesorder : System.ComponentModel.Component, nsoftware.core.ibq31z {
		
		#region Public classes
		
		public partial class ItemNameIndexer {
			/// <summary>
			/// The argument is cast to ibq31cf at construction, so passing any other type fails
			/// immediately rather than on first use.
			/// </summary>
			internal ItemNameIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			/// <summary>
			/// Get and set pass the index straight through to ibq31cf. Range checking, and any
			/// dependence on ItemCount, happen there, and its ibq31dt errors are rethrown as
			/// IBizQBSalesorderException.
			/// </summary>
			public string this[int index] {
				
				get {
					try {
						return j2cs.ibq31t.a(obj.w(index));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.r(index, j2cs.ibq31t.a(value));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemIdIndexer {
			internal ItemIdIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			public string this[int index] {
				
				get {
					try {
						return j2cs.ibq31t.a(obj.u(index));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.j(index, j2cs.ibq31t.a(value));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemGroupNameIndexer {
			internal ItemGroupNameIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			public string this[int index] {
				
				get {
					try {
						return j2cs.ibq31t.a(obj.m(index));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.s(index, j2cs.ibq31t.a(value));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemGroupIdIndexer {
			internal ItemGroupIdIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			public string this[int index] {
				
				get {
					try {
						return j2cs.ibq31t.a(obj.s(index));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.m(index, j2cs.ibq31t.a(value));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemDescriptionIndexer {
			internal ItemDescriptionIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			public string this[int index] {
				
				get {
					try {
						return j2cs.ibq31t.a(obj.ag(index));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.h(index, j2cs.ibq31t.a(value));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemQuantityIndexer {
			internal ItemQuantityIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			/// <summary>
			/// Quantity is exposed as int, so fractional quantities cannot be expressed through
			/// this indexer.
			/// </summary>
			public int this[int index] {
				
				get {
					try {
						return obj.af(index);
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.c(index, value);
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemRateIndexer {
			internal ItemRateIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			/// <summary>
			/// Rate is exposed as int, the same as the other numeric line fields.
			/// </summary>
			public int this[int index] {
				
				get {
					try {
						return obj.p(index);
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.d(index, value);
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemRatePercentIndexer {
			internal ItemRatePercentIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			public int this[int index] {
				
				get {
					try {
						return obj.n(index);
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.g(index, value);
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemClassNameIndexer {
			internal ItemClassNameIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			public string this[int index] {
				
				get {
					try {
						return j2cs.ibq31t.a(obj.x(index));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.i(index, j2cs.ibq31t.a(value));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemClassIdIndexer {
			internal ItemClassIdIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			public string this[int index] {
				
				get {
					try {
						return j2cs.ibq31t.a(obj.q(index));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.l(index, j2cs.ibq31t.a(value));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemAmountIndexer {
			internal ItemAmountIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			/// <summary>
			/// The line amount is an int. It is read and written through ibq31cf exactly like the
			/// other numeric line fields.
			/// </summary>
			public int this[int index] {
				
				get {
					try {
						return obj.ae(index);
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.f(index, value);
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemTaxCodeIdIndexer {
			internal ItemTaxCodeIdIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			public string this[int index] {
				
				get {
					try {
						return j2cs.ibq31t.a(obj.ab(index));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.q(index, j2cs.ibq31t.a(value));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}
		
		public partial class ItemTaxCodeNameIndexer {
			internal ItemTaxCodeNameIndexer(object obj) {
				this.obj = (ibq31cf) obj;
			}
			
			public string this[int index] {
				
				get {
					try {
						return j2cs.ibq31t.a(obj.ac(index));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
				set {
					try {
						obj.n(index, j2cs.ibq31t.a(value));
					} catch (ibq31dt ex) {
						throw new IBizQBSalesorderException(ex);
					}
				}
				
			}
		}

		#endregion
		
		private System.ComponentModel.License lob;
		
		private ItemNameIndexer indexItemName;
		private ItemIdIndexer indexItemId;
		private ItemGroupNameIndexer indexItemGroupName;
		private ItemGroupIdIndexer indexItemGroupId;
		private ItemDescriptionIndexer indexItemDescription;
		private ItemQuantityIndexer indexItemQuantity;
		private ItemRateIndexer indexItemRate;
		private ItemRatePercentIndexer indexItemRatePercent;
		private ItemClassNameIndexer indexItemClassName;
		private ItemClassIdIndexer indexItemClassId;
		private ItemAmountIndexer indexItemAmount;
		private ItemTaxCodeIdIndexer indexItemTaxCodeId;
		private ItemTaxCodeNameIndexer indexItemTaxCodeName;
		
		#region Event Handling
		
		/// <summary>
		/// Information about errors during data delivery.
		/// </summary>		
		/// <remarks>
		/// This event is fired in case of exceptions while firing other events (such as <see cref='nsoftware.IBizQB.Salesorder.OnWarning'/>, etc.).
		/// </remarks>
		[System.ComponentModel.Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		public delegate void OnErrorHandler(object sender, SalesorderErrorEventArgs e);		
		
		/// <summary>
		/// Shows the progress of the QuickBooks connection.
		/// </summary>		
		/// <remarks>
		/// The OnStatus event is updated during the connecting process with details about the
		///connection.
		/// </remarks>
		[System.ComponentModel.Description("Shows the progress of the QuickBooks connection.")]
		public event OnStatusHandler OnStatus;
		public delegate void OnStatusHandler(object sender, SalesorderStatusEventArgs e);		
		
		/// <summary>
		/// Fired when a warning occurs.
		/// </summary>		
		/// <remarks>
		/// This event is fired when a warning condition occurs. 
		///
		///The "code" parameter represents the type of warning logged. 
		///1	QuickBooks denied access to the application. A dialog box displays asking the user to either allow or deny access to the Salesorder component. The host form of the Salesorder component can be terminated before the user has a chance to respond to this dialog. In case of an abnormal termination of the host application, the user will not have a chance to deny/allow access to the application.
		///2	A file is already open in single user mode. The component will attempt to switch to multiple user mode and open the file in multi user mode. 
		///3	The component could not issue a command to switch a file to multiuser mode. The file may not be open in the Sysdba mode.
		///4	The end user closed the file without saving changes. 
		///5	Transaction has already been deleted from QuickBooks. 
		///6	QuickBooks is creating system level objects that may steal the focus from the currently active application window. This warning is defaulted to true. 
		///7	Transaction date is required. Current date is assumed.
		///8	Customer name or Customer Id required. Please enter a valid customer.
		///9	Required transaction line items have not been specified. Please enter at least one line item. 
		///10	QuickBooks is currently not running, please run QuickBooks. 
		/// </remarks>
		[System.ComponentModel.Description("Fired when a warning occurs.")]
		public event OnWarningHandler OnWarning;
		public delegate void OnWarningHandler(object sender, SalesorderWarningEventArgs e);		
		
		
		/// <summary>
		/// Raises OnError. Exceptions thrown by a handler are discarded, so a faulty handler cannot
		/// abort the operation that raised the event.
		/// </summary>
		void __n24dbb62f44a9e0c0430257ca(int errorCode, j2cs.ibq31t description) {
			if (OnError != null) {
				SalesorderErrorEventArgs args = new SalesorderErrorEventArgs();
				args._ErrorCode = errorCode;
				// The description arrives as ibq31t and is converted to a .NET string before being
				// handed to subscribers.
				args._Description = j2cs.ibq31t.a(description);
				try {
					{
						OnError(this, args);
					}
				} catch (Exception ex) {
					
				}
			}
		}
		
		
		/// <summary>
		/// Status callback from ibq31cf. It does nothing when there are no subscribers, and
		/// exceptions from handlers are discarded.
		/// </summary>
		void ibq31v.a(j2cs.ibq31t message) {
			if (OnStatus != null) {
				SalesorderStatusEventArgs args = new SalesorderStatusEventArgs();
				args._Message = j2cs.ibq31t.a(message);
				try {
					{
						OnStatus(this, args);
					}
				} catch (Exception ex) {
					
				}
			}
		}
		
		
		/// <summary>
		/// Warning callback from ibq31cf. The code values are those listed in the OnWarning
		/// remarks. Handler exceptions are discarded.
		/// </summary>
		void ibq31v.a(int code, j2cs.ibq31t description) {
			if (OnWarning != null) {
				SalesorderWarningEventArgs args = new SalesorderWarningEventArgs();
				args._Code = code;
				args._Description = j2cs.ibq31t.a(description);
				try {
					{
						OnWarning(this, args);
					}
				} catch (Exception ex) {
					
				}
			}
		}

		#endregion
		
		#region Constructors/Destructors
		
		/// <summary>
		/// This is the only method that names the System.Web type. Keeping it separate means the
		/// JIT loads that assembly only when this method is actually run.
		/// </summary>
		private object GetHttpContextBase() {
			// This wrapper prevents a dependency on System.Web.dll.
			// It is safe to call when HttpContext.Current is null.
			return System.Web.HttpContext.Current;
		}
		
		/// <summary>
		/// Any failure to reach HttpContext, such as System.Web being unavailable, is turned into
		/// null so that callers only have to check for null.
		/// </summary>
		private object GetHttpContext() {
			try
			{
				return GetHttpContextBase();
			}
			catch
			{
				// HttpContext is not available.
			}
			return null;
		}

		/// <summary>
		/// Returns true only for a web request whose client address equals this host's first
		/// resolved address, or falls in 127.0.0.x. With no HttpContext it returns false.
		/// </summary>
		private bool FromLocalHostBase() {
			object httpContext = GetHttpContext();
			if (httpContext == null) {
				// This consumer is not an ASP.NET app since it has no HttpContext.
				return false;
			}
			try {
				// The cast is valid because GetHttpContext returns only HttpContext.Current or
				// null, and null was handled above.
				System.Web.HttpContext ctx = (System.Web.HttpContext) httpContext;
				// Request.UserHostAddress is the IP address of the client 
				string localIPAddress = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
				// inside web page, consult asp.net's http request object:
				if (ctx.Request.UserHostAddress.Equals(localIPAddress)) {
					return true;
				} else if (ctx.Request.UserHostAddress.StartsWith("127.0.0.")) {
				    // special case loopback is that same as localIPAddress
				    return true;
				}
			} catch (Exception) {
				// swallow it... don't hide the Validate call
			}
			return false;
		}

		/// <summary>
		/// A second layer of wrapping so that a failure to load types used by FromLocalHostBase is
		/// also caught, and the result is false.
		/// </summary>
		private bool FromLocalHost() {
			// wrapper needed so JIT will not resolve types, allow us to catch differently if not web
			try {
				return FromLocalHostBase();
			} catch {
				// swallow, don't hide Validate exception
			}
			return false;
		}
		
		public Salesorder() : this((IContainer) null, (String) null) {
			
		}
		
		public Salesorder(IContainer container) : this(container, (String) null) {
			
		}
		
		public Salesorder(String initstr) : this((IContainer) null, initstr) {
			
		}
		
		/// <summary>
		/// Every public constructor funnels here. When a container is given, the component is added
		/// to it before anything else, so the container will dispose it along with its other
		/// components.
		/// </summary>
		public Salesorder(IContainer container, String initstr) {
			
			// Stays null unless the runtime validation branch below returns a license object;
			// Dispose checks for null before releasing it.
			lob = null;
			System.String key = initstr;
			if (container != null) {
				container.Add(this);
			}
			
			try {
				// The component passes itself twice: once as the owner and once as the receiver of
				// status and warning callbacks through the ibq31v members below.
				obj = new ibq31cf(this, this);
				
				// Each indexer wraps the same ibq31cf instance, so line-item reads and writes
				// through any of them act on one shared set of line data.
				ItemName = new ItemNameIndexer(obj);
				ItemId = new ItemIdIndexer(obj);
				ItemGroupName = new ItemGroupNameIndexer(obj);
				ItemGroupId = new ItemGroupIdIndexer(obj);
				ItemDescription = new ItemDescriptionIndexer(obj);
				ItemQuantity = new ItemQuantityIndexer(obj);
				ItemRate = new ItemRateIndexer(obj);
				ItemRatePercent = new ItemRatePercentIndexer(obj);
				ItemClassName = new ItemClassNameIndexer(obj);
				ItemClassId = new ItemClassIdIndexer(obj);
				ItemAmount = new ItemAmountIndexer(obj);
				ItemTaxCodeId = new ItemTaxCodeIdIndexer(obj);
				ItemTaxCodeName = new ItemTaxCodeNameIndexer(obj);
			
				((ibq31cf) obj).w(j2cs.ibq31t.a(""));
				((ibq31cf) obj).g(j2cs.ibq31t.a(""));
				((ibq31cf) obj).k(j2cs.ibq31t.a(""));
				((ibq31cf) obj).i(j2cs.ibq31t.a(""));
				((ibq31cf) obj).r(j2cs.ibq31t.a(""));
				((ibq31cf) obj).n(j2cs.ibq31t.a(""));
				((ibq31cf) obj).a(false);
				((ibq31cf) obj).b(false);
				((ibq31cf) obj).o(j2cs.ibq31t.a(""));
				((ibq31cf) obj).b(j2cs.ibq31t.a(""));
				((ibq31cf) obj).ai(j2cs.ibq31t.a(""));
				((ibq31cf) obj).ar(j2cs.ibq31t.a(""));
				((ibq31cf) obj).ah(0);
				((ibq31cf) obj).m(j2cs.ibq31t.a(""));
				((ibq31cf) obj).x(j2cs.ibq31t.a(""));
				((ibq31cf) obj).p(j2cs.ibq31t.a(""));
				((ibq31cf) obj).s(j2cs.ibq31t.a(""));
				((ibq31cf) obj).h(j2cs.ibq31t.a(""));
				((ibq31cf) obj).u(j2cs.ibq31t.a(""));
				((ibq31cf) obj).j(j2cs.ibq31t.a(""));
				((ibq31cf) obj).l(j2cs.ibq31t.a(""));
				((ibq31cf) obj).f(j2cs.ibq31t.a(""));
				((ibq31cf) obj).c(j2cs.ibq31t.a(""));
				((ibq31cf) obj).a(j2cs.ibq31t.a(""));
				((ibq31cf) obj).q(j2cs.ibq31t.a(""));
			} catch (ibq31dt ex) {
				
			}
			
			// A non-null initialization string takes precedence. The runtime license path is
			// skipped entirely when it is supplied.
			if (key != null) {
				ibq31dy.a(63, typeof(Salesorder), key);
			} else if (!FromLocalHost()) {
				
				// Under ASP.NET at run time, validation runs inside a temporary license context.
				// That context is swapped in process-wide, so the rest of this block must stay
				// serialized.
				if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
					// Locking on the LicenseManager type serializes the context swap against other
					// instances of this component doing the same thing on other threads.
					Monitor.Enter(typeof(System.ComponentModel.LicenseManager));
					try {
						
						// The caller's context is captured here so the finally block can put it
						// back whether validation succeeds or throws.
						LicenseContext savedLicenseContext = System.ComponentModel.LicenseManager.CurrentContext;
						try {
							System.ComponentModel.LicenseManager.CurrentContext = new ibq31cy();
							// LockContext stops other code from replacing CurrentContext while
							// this validation runs. UnlockContext in the finally block must use
							// the same lock object.
							System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
							System.ComponentModel.LicenseManager.Validate(typeof(Salesorder), this);
						} catch (Exception exc) {
							// When validation throws, the result is reported through ibq31dy.a
							// with a zero passed by reference instead of the exception being
							// rethrown.
							int r = 0;
							ibq31dy.a(63, typeof(Salesorder), ref r);
						} finally {
							// Unlocking must come before restoring the saved context, because a
							// locked context cannot be reassigned.
							System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
							System.ComponentModel.LicenseManager.CurrentContext = savedLicenseContext;
						}
					} finally {
						Monitor.Exit(typeof(System.ComponentModel.LicenseManager));
					}					
				} else {
					// Outside ASP.NET, or at design time, validation uses whatever context is
					// current. Its returned license is kept and released in Dispose.
					lob = System.ComponentModel.LicenseManager.Validate(typeof(Salesorder), this);
				}
			}
			
		}
		
		/// <summary>
		/// The key shared by the LockContext and UnlockContext calls above. It is static because
		/// the context it guards is process-wide.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		
		/// <summary>
		/// The license is released first and the inner ibq31cf object after it. The base call comes
		/// last so component and container cleanup see a fully released instance.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
			( (ibq31cf)obj ).Dispose();
			base.Dispose(disposing);
		}

		#endregion
		
		#region Properties
		
		[System.ComponentModel.Editor(typeof(AboutSalesorderTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.ParenthesizePropertyName(true)]
		public string About {
			get {
				return "";
			}
			set {
			}
		}
		
		/// <summary>
		/// Amount of transaction.
		/// </summary>		
		/// <remarks>
		/// Amount of transaction.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Description("Amount of transaction.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Amount {
			// Read-only. The value comes from ibq31cf and is not set by this class.
			get {
				return ((ibq31cf)this.obj).e();
			}
 		}
		
		/// <summary>
		/// Address to bill to.
		/// </summary>		
		/// <remarks>
		/// Address to bill to. Formatted with commas separating fields and \n separating lines.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Address to bill to.")]
		[System.ComponentModel.Browsable(true)]
		public string BillingAddress {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).ab());
			}
			set {
				try {
					((ibq31cf)this.obj).w(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// A reference to the customer or customer job.
		/// </summary>		
		/// <remarks>
		/// <para> Reference to the customer or customer job.  This is the full name of the customer or
		///job, with a colon (:) separating the components of the full name, and prefixes ignored.
		///For example, if a customer "Ajax" has a sub job of "Remodel Bath," then the full name is
		///"Ajax:Remodel Bath".</para> 
		///
		/// <para> A QuickBooks fullname can be up to 159 characters, has no colons (:) in the
		///first name or last name, has no leading or trailing spaces, and contains no consecutive
		///spaces.</para> 
		///
		/// <para> Either this property or CustomerId is mandatory.</para> 
		///
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("A reference to the customer or customer job.")]
		[System.ComponentModel.Browsable(true)]
		public string CustomerName {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).ar());
			}
			set {
				try {
					((ibq31cf)this.obj).g(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// A reference to the customer or customer job.
		/// </summary>		
		/// <remarks>
		/// <para> Reference to the customer or customer job, identified by its ListId.</para> 
		///
		/// <para> Either this property or CustomerName is mandatory.</para> 
		///
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("A reference to the customer or customer job.")]
		[System.ComponentModel.Browsable(true)]
		public string CustomerId {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).v());
			}
			set {
				try {
					((ibq31cf)this.obj).k(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Reference to message to appear to customer.
		/// </summary>		
		/// <remarks>
		/// Reference to message to appear to customer.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference to message to appear to customer.")]
		[System.ComponentModel.Browsable(true)]
		public string CustomerMessageName {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).ak());
			}
			set {
				try {
					((ibq31cf)this.obj).i(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Reference to message to appear to customer.
		/// </summary>		
		/// <remarks>
		/// Reference to message to appear to customer.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference to message to appear to customer.")]
		[System.ComponentModel.Browsable(true)]
		public string CustomerMessageId {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).al());
			}
			set {
				try {
					((ibq31cf)this.obj).r(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Date when payment is due.
		/// </summary>		
		/// <remarks>
		/// Date when payment is due.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Date when payment is due.")]
		[System.ComponentModel.Browsable(true)]
		public string DueDate {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).aa());
			}
			set {
				try {
					((ibq31cf)this.obj).n(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// An alphanumerical identifier generated by the server.
		/// </summary>		
		/// <remarks>
		/// An alphanumerical identifier generated by the server.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("An alphanumerical identifier generated by the server.")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Id {
			// Read-only, with no setter. Get(id) is how a transaction is loaded and this value
			// populated.
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).t());
			}
 		}
		
		/// <summary>
		/// Whether the sales order is fully invoiced.
		/// </summary>		
		/// <remarks>
		/// Whether the sales order is fully invoiced.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Description("Whether the sales order is fully invoiced.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsFullyInvoiced {
			get {
				return ((ibq31cf)this.obj).f();
			}
 		}
		
		/// <summary>
		/// Whether the sales order is manually closed.
		/// </summary>		
		/// <remarks>
		/// Whether the sales order is manually closed.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Description("Whether the sales order is manually closed.")]
		[System.ComponentModel.Browsable(true)]
		public bool IsManuallyClosed {
			get {
				return ((ibq31cf)this.obj).l();
			}
			set {
				try {
					((ibq31cf)this.obj).a(value);
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Whether this transaction is to be printed.
		/// </summary>		
		/// <remarks>
		/// Whether this transaction is to be printed.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Description("Whether this transaction is to be printed.")]
		[System.ComponentModel.Browsable(true)]
		public bool IsToBePrinted {
			get {
				return ((ibq31cf)this.obj).u();
			}
			set {
				try {
					((ibq31cf)this.obj).b(value);
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Number of line items.
		/// </summary>		
		/// <remarks>
		/// Number of line items. This counter must be set to the number of line items being provided,
		///prior to calling Add or Update.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Description("Number of line items.")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ItemCount {
			// Per the remarks, this count must be set to the number of line items before Add or
			// Update. The indexers address lines through this same ibq31cf object.
			get {
				return ((ibq31cf)this.obj).ax();
			}
			set {
				try {
					((ibq31cf)this.obj).o(value);
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// The indexer properties have public setters. Replacing one with an indexer built over
		/// another ibq31cf object would redirect its line fields away from this component's data.
		/// </summary>
		public ItemNameIndexer ItemName {
			set {
				indexItemName = value;
			}
			get {
				return indexItemName;
			}
		}
		
		public ItemIdIndexer ItemId {
			set {
				indexItemId = value;
			}
			get {
				return indexItemId;
			}
		}
		
		public ItemGroupNameIndexer ItemGroupName {
			set {
				indexItemGroupName = value;
			}
			get {
				return indexItemGroupName;
			}
		}
		
		public ItemGroupIdIndexer ItemGroupId {
			set {
				indexItemGroupId = value;
			}
			get {
				return indexItemGroupId;
			}
		}
		
		public ItemDescriptionIndexer ItemDescription {
			set {
				indexItemDescription = value;
			}
			get {
				return indexItemDescription;
			}
		}
		
		public ItemQuantityIndexer ItemQuantity {
			set {
				indexItemQuantity = value;
			}
			get {
				return indexItemQuantity;
			}
		}
		
		public ItemRateIndexer ItemRate {
			set {
				indexItemRate = value;
			}
			get {
				return indexItemRate;
			}
		}
		
		public ItemRatePercentIndexer ItemRatePercent {
			set {
				indexItemRatePercent = value;
			}
			get {
				return indexItemRatePercent;
			}
		}
		
		public ItemClassNameIndexer ItemClassName {
			set {
				indexItemClassName = value;
			}
			get {
				return indexItemClassName;
			}
		}
		
		public ItemClassIdIndexer ItemClassId {
			set {
				indexItemClassId = value;
			}
			get {
				return indexItemClassId;
			}
		}
		
		public ItemAmountIndexer ItemAmount {
			set {
				indexItemAmount = value;
			}
			get {
				return indexItemAmount;
			}
		}
		
		public ItemTaxCodeIdIndexer ItemTaxCodeId {
			set {
				indexItemTaxCodeId = value;
			}
			get {
				return indexItemTaxCodeId;
			}
		}
		
		public ItemTaxCodeNameIndexer ItemTaxCodeName {
			set {
				indexItemTaxCodeName = value;
			}
			get {
				return indexItemTaxCodeName;
			}
		}
		
		
		/// <summary>
		/// Memo to appear on internal reports only.
		/// </summary>		
		/// <remarks>
		/// Memo to appear on internal reports only.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Memo to appear on internal reports only.")]
		[System.ComponentModel.Browsable(true)]
		public string Memo {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).aj());
			}
			set {
				try {
					((ibq31cf)this.obj).o(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// P.O. number.
		/// </summary>		
		/// <remarks>
		/// P.O. number.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("P.O. number.")]
		[System.ComponentModel.Browsable(true)]
		public string PONumber {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).d());
			}
			set {
				try {
					((ibq31cf)this.obj).b(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// The last XML response aggregate received from QuickBooks.
		/// </summary>		
		/// <remarks>
		/// The last XML response aggregate received from QuickBooks.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("The last XML response aggregate received from QuickBooks.")]
		[System.ComponentModel.Browsable(true)]
		public string QBResponseAggregate {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).a8());
			}
			// The setter lets a previously saved response be loaded back into the component.
			set {
				try {
					((ibq31cf)this.obj).ai(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// An aggregate consisting of various QuickBooks connection properties.
		/// </summary>		
		/// <remarks>
		/// An aggregate consisting of various QuickBooks connection properties. 
		///
		///Most QuickBooks connections should not use this property. If no fields are
		///specified, QuickBooks will assume that this is the default connection for
		///the application.
		///
		///The string contains a list of field="value" pairs, which are pipe-separated.
		///The following table shows the supported field names.
		///
		///Name	Type	Default	Description
		///appname	string	(empty)	Application Name.
		///connid	string	(empty)	Connection ID. The application should pass the connid it received from QuickBooks to open a new connection with that specific ID.
		///qbfile	string	(blank)	QuickBooks company file to use. Blank for current.
		///unattended	bool	False	Whether this is an unattended mode application.
		///</remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("An aggregate consisting of various QuickBooks connection properties.")]
		[System.ComponentModel.Browsable(true)]
		public string QBConnectionString {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).bp());
			}
			// Takes pipe-separated field="value" pairs, as described in the remarks. Leaving it
			// empty means the default connection.
			set {
				try {
					((ibq31cf)this.obj).ar(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// The file currently open in QuickBooks.
		/// </summary>		
		/// <remarks>
		/// The file currently open in QuickBooks.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("The file currently open in QuickBooks.")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QBOpenCompanyFile {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).bd());
			}
 		}
		
		/// <summary>
		/// The mode of connection to QuickBooks.
		/// </summary>		
		/// <remarks>
		/// The mode of connection to QuickBooks.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Description("The mode of connection to QuickBooks.")]
		[System.ComponentModel.Browsable(true)]
		public SalesorderQBConnectionModes QBConnectionMode {
			get {
				// The raw int from ibq31cf is cast to the enum without validation, so an
				// unexpected value passes through unchanged.
				return (SalesorderQBConnectionModes) ((ibq31cf)this.obj).bh();
			}
			set {
				try {
					((ibq31cf)this.obj).ah((int)value);
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// The Id of the next message to be sent to QuickBooks.
		/// </summary>		
		/// <remarks>
		/// The Id of the next message to be sent to QuickBooks.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("The Id of the next message to be sent to QuickBooks.")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QBRequestId {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).bg());
			}
			set {
				try {
					((ibq31cf)this.obj).al(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// The version of QBXML used in the outgoing message.
		/// </summary>		
		/// <remarks>
		/// The version of QBXML used in the outgoing message.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("2.1")]
		[System.ComponentModel.Description("The version of QBXML used in the outgoing message.")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QBXMLVersion {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).bm());
			}
			set {
				try {
					((ibq31cf)this.obj).aa(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Reference number for the transaction.
		/// </summary>		
		/// <remarks>
		/// Reference number for the transaction.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference number for the transaction.")]
		[System.ComponentModel.Browsable(true)]
		public string RefNumber {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).r());
			}
			set {
				try {
					((ibq31cf)this.obj).m(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Reference to (initials of) sales rep.
		/// </summary>		
		/// <remarks>
		/// Reference to (initials of) sales rep.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference to (initials of) sales rep.")]
		[System.ComponentModel.Browsable(true)]
		public string SalesRepName {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).am());
			}
			set {
				try {
					((ibq31cf)this.obj).x(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Reference to (initials of) sales rep.
		/// </summary>		
		/// <remarks>
		/// Reference to (initials of) sales rep.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference to (initials of) sales rep.")]
		[System.ComponentModel.Browsable(true)]
		public string SalesRepId {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).ap());
			}
			set {
				try {
					((ibq31cf)this.obj).p(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Total amount of sales tax.
		/// </summary>		
		/// <remarks>
		/// Total amount of sales tax.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Description("Total amount of sales tax.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SalesTaxTotal {
			get {
				return ((ibq31cf)this.obj).ac();
			}
 		}
		
		/// <summary>
		/// Date of shipping.
		/// </summary>		
		/// <remarks>
		/// Date of shipping.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Date of shipping.")]
		[System.ComponentModel.Browsable(true)]
		public string ShipDate {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).z());
			}
			set {
				try {
					((ibq31cf)this.obj).s(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Reference to preferred method of shipping.
		/// </summary>		
		/// <remarks>
		/// Reference to preferred method of shipping.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference to preferred method of shipping.")]
		[System.ComponentModel.Browsable(true)]
		public string ShipMethodName {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).x());
			}
			set {
				try {
					((ibq31cf)this.obj).h(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Reference to preferred method of shipping.
		/// </summary>		
		/// <remarks>
		/// Reference to preferred method of shipping.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference to preferred method of shipping.")]
		[System.ComponentModel.Browsable(true)]
		public string ShipMethodId {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).@as());
			}
			set {
				try {
					((ibq31cf)this.obj).u(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Address to ship to.
		/// </summary>		
		/// <remarks>
		/// Address to ship to. Formatted with commas separating fields and \n separating lines.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Address to ship to.")]
		[System.ComponentModel.Browsable(true)]
		public string ShippingAddress {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).aw());
			}
			set {
				try {
					((ibq31cf)this.obj).j(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Gross subtotal; doesn't count taxes/amount already paid.
		/// </summary>		
		/// <remarks>
		/// Gross subtotal; doesn't count taxes/amount already paid.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Description("Gross subtotal; doesn't count taxes/amount already paid.")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Subtotal {
			get {
				return ((ibq31cf)this.obj).s();
			}
 		}
		
		/// <summary>
		/// Reference to detailed taxation information.
		/// </summary>		
		/// <remarks>
		/// Reference to detailed taxation information.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference to detailed taxation information.")]
		[System.ComponentModel.Browsable(true)]
		public string TaxItemName {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).aq());
			}
			set {
				try {
					((ibq31cf)this.obj).l(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Reference to detailed taxation information.
		/// </summary>		
		/// <remarks>
		/// Reference to detailed taxation information.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference to detailed taxation information.")]
		[System.ComponentModel.Browsable(true)]
		public string TaxItemId {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).av());
			}
			set {
				try {
					((ibq31cf)this.obj).f(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Reference to terms of payment.
		/// </summary>		
		/// <remarks>
		/// Reference to terms of payment.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference to terms of payment.")]
		[System.ComponentModel.Browsable(true)]
		public string TermsName {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).k());
			}
			set {
				try {
					((ibq31cf)this.obj).c(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Reference to terms of payment.
		/// </summary>		
		/// <remarks>
		/// Reference to terms of payment.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Reference to terms of payment.")]
		[System.ComponentModel.Browsable(true)]
		public string TermsId {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).g());
			}
			set {
				try {
					((ibq31cf)this.obj).a(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		
		/// <summary>
		/// Date of transaction.
		/// </summary>		
		/// <remarks>
		/// Date of transaction.
		/// </remarks>
		[System.ComponentModel.Category("SalesOrder")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Date of transaction.")]
		[System.ComponentModel.Browsable(true)]
		public string TransactionDate {
			get {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).ah());
			}
			set {
				try {
					((ibq31cf)this.obj).q(j2cs.ibq31t.a(value));
				} catch(ibq31dt ex) {
					throw new IBizQBSalesorderException(ex);
				}
			}
 		}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Sets or retrieves a configuration setting.
		/// </summary>		
		/// <remarks>
		/// This method is provided only for run-time access to configuration settings.
		/// </remarks>
		public string Config(string configurationString) {
			try {
				// Both reading and setting a configuration value go through this one call. The
				// string passed in decides which one happens.
				return j2cs.ibq31t.a(((ibq31cf)this.obj).av(j2cs.ibq31t.a(configurationString)));
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Retrieve the value of a QBXML element not otherwise represented.
		/// </summary>		
		/// <remarks>
		/// This method is used to retrieve the value of a QBXML element not otherwise represented. The
		///input parameter allows you to specify the UI field name (case insensitive and ignoring
		///spaces between) of the element you wish to retrieve. The value returned is in QBXML rather
		///than tag=value form. It may therefore include angle brackets (&lt; &gt;), commas (,), and
		///other special characters.
		///
		///Please see the QBXML Reference document for a comprehensive listing of available tags. If the
		///element requested is a list, the values are separated by the delimiter |. If the element is a
		///compound tag (that is, one that has sub-tags), the value is returned as valid QBXML
		///XML-encoded as per the QBXML specification.
		///
		///Note: The component normally ignores tags in incoming XML that it does not know about. By
		///using this method and its sister method SetSpecialField, the component becomes extensible:
		///developers can use it to support new or institution-specific tags, and it can serve as a
		///testing ground for how those tags might be integrated into the component.
		/// </remarks>
		public string GetSpecialField(string fieldName) {
			try {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).ao(j2cs.ibq31t.a(fieldName)));
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Set the value of a QBXML element not otherwise represented.
		/// </summary>		
		/// <remarks>
		/// This method is used to set the value of a QBXML element not otherwise represented. The input
		///parameter allows you to specify the UI field name (case insensitive and ignoring spaces
		///between) of the element you wish to provide a value for. The value provided is in QBXML
		///rather than tag=value form. It may therefore include angle brackets (&lt; &gt;), commas
		///(,), and other special characters as per the QBXML specification. Refer to the QBXML
		///reference document for a comprehensive listing of available tags. The component expects list
		///UI values (such as line items) to be pipe-separated (|): each line item is therefore
		///represented by an individual call to SetSpecialField. Compound QBXML elements (that is,
		///those that have sub-tags) can also be set via this method.
		///
		///Note: SetSpecialField implicitly extends the tags that are parsed and accounted for by the
		///component. With the SetSpecialField method, the component offers the ability to append
		///custom format tags or pieces of format data into the messages that are being constructed.
		///Response messages from QuickBooks are also navigated in this specialized fashion. Refer to
		///the documentation on the component properties to reference how tags are mapped to the core
		///set of fields, which are then provisioned.
		/// </remarks>
		public void SetSpecialField(string fieldName, string newValue) {
			try {
				((ibq31cf)this.obj).c(j2cs.ibq31t.a(fieldName), j2cs.ibq31t.a(newValue));
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Add a Salesorder transaction to QuickBooks.
		/// </summary>		
		/// <remarks>
		/// This method is used to add a new Salesorder transaction to QuickBooks. The application sets the
		///properties defining the transaction and passes them to this method. The method generates a
		///request cycle to QuickBooks containing a transaction add request. The response message is parsed
		///to update the component properties.
		///
		///It is not possible to undo this method if successful. You may want to view the transaction in
		///QuickBooks itself to verify successful transaction provisioning, or use the Get method to refresh
		///the component properties to reflect the new data.
		/// </remarks>
		public void Add() {
			try {
				((ibq31cf)this.obj).an();
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Delete a Salesorder transaction from QuickBooks.
		/// </summary>		
		/// <remarks>
		/// This method is used to delete an existing Salesorder transaction in QuickBooks. The method
		///generates a request cycle to QuickBooks in which a transaction deletion request is sent, and
		///the transaction is either deleted or an error is reported.
		///
		///It is not possible to undo this method if successful. You may want to view the transaction in
		///QuickBooks itself to verify successful deletion.
		/// </remarks>
		public void Delete() {
			try {
				((ibq31cf)this.obj).a9();
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Retrieve a Salesorder transaction from QuickBooks.
		/// </summary>		
		/// <remarks>
		/// This method is used to retrieve an existing Salesorder transaction from QuickBooks. The
		///application passes the id of the transaction to retrieve to Get. The method generates a
		///request cycle to QuickBooks in which a transaction query request is sent. The transaction is
		///retrieved, and updated to the component's properties.
		/// </remarks>
		public void Get(string id) {
			try {
				((ibq31cf)this.obj).ae(j2cs.ibq31t.a(id));
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Reset the component.
		/// </summary>		
		/// <remarks>
		/// This method is used to reset the component and clear its properties.
		///
		///Note: Reset() does not clear the QuickBooks Connection parameters.
		/// </remarks>
		public void Reset() {
			try {
				((ibq31cf)this.obj).bc();
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Opens a connection to QuickBooks.
		/// </summary>		
		/// <remarks>
		/// This method is used to open a new or existing connection to QuickBooks. Set
		///QBConnectionString as needed, then call OpenQBConnection.
		/// </remarks>
		public void OpenQBConnection() {
			try {
				((ibq31cf)this.obj).bo();
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Close a Salesorder QB Connection.
		/// </summary>		
		/// <remarks>
		/// This method is used to close a QuickBooks connection which was opened using the
		///OpenQBConnection method.
		/// </remarks>
		public void CloseQBConnection() {
			try {
				((ibq31cf)this.obj).br();
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Import Salesorder data from AXM file.
		/// </summary>		
		/// <remarks>
		/// This method can be used to import Salesorder data from an AXM file. AXM files may be created
		///by the AXMExport method of this component or by other QuickBooks components. The XMLData
		///parameter must be specified. If the file is unreadable, this method will throw an exception.
		/// </remarks>
		public void AXMImport(string XMLData) {
			try {
				((ibq31cf)this.obj).ag(j2cs.ibq31t.a(XMLData));
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Export Salesorder data into AXM format.
		/// </summary>		
		/// <remarks>
		/// This method can be used to export Salesorder data. The AXM format is an XML-based format used by
		///QuickBooks components.
		///The QBResponseAggregate property is stored in the AXM output.
		/// </remarks>
		public string AXMExport() {
			try {
				// Per the remarks, the output includes QBResponseAggregate.
				return j2cs.ibq31t.a(((ibq31cf)this.obj).at());
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Perform a Web Export operation.
		/// </summary>		
		/// <remarks>
		/// WebExport is used when working with a QuickBooks Web Connector. The method will generate the
		///necessary web connector request structure which can then be returned to the Web Service
		///client to execute.
		/// </remarks>
		public void WebExport() {
			try {
				((ibq31cf)this.obj).a6();
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Checks status of a request in a deferred state.
		/// </summary>		
		/// <remarks>
		/// This method can be used to return a string which represents the status of a QuickBooks
		///transaction. Valid values returned are success, fail or wait. If success the request that you
		///made was performed successfully. If it returns fail then the request failed. When it returns wait
		///the component cannot determine success or failure at this time. The requestId passed to CheckRequestStatus
		///must be the same as the requestId passed to QuickBooks.
		/// </remarks>
		public string CheckRequestStatus(string requestId) {
			try {
				// The requestId must be the one sent to QuickBooks. Per the remarks, the result is
				// success, fail or wait.
				return j2cs.ibq31t.a(((ibq31cf)this.obj).an(j2cs.ibq31t.a(requestId)));
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Retrieves the value of the specified custom field.
		/// </summary>		
		/// <remarks>
		/// This method returns the value of the fieldName specified if a custom field exists with that value
		///in the current transaction object. 
		/// </remarks>
		public string GetCustomField(string fieldName) {
			try {
				return j2cs.ibq31t.a(((ibq31cf)this.obj).af(j2cs.ibq31t.a(fieldName)));
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Add a custom field to the Salesorder due to be sent to QuickBooks.
		/// </summary>		
		/// <remarks>
		/// This method is used to add a new custom field with a pair of FieldName and FieldValue strings.
		///The method generates a new custom field for the current transaction with FieldName and
		///FieldValue provided. It will fail if the custom field already exists for the transaction.
		/// </remarks>
		public void SetCustomField(string fieldName, string fieldValue) {
			try {
				((ibq31cf)this.obj).b(j2cs.ibq31t.a(fieldName), j2cs.ibq31t.a(fieldValue));
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Cancel the local changes.
		/// </summary>		
		public void Cancel() {
			try {
				((ibq31cf)this.obj).ay();
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		
		/// <summary>
		/// Updates a Salesorder transaction in QuickBooks.
		/// </summary>		
		/// <remarks>
		/// This method is used to update an existing Salesorder in QuickBooks. The application sets the
		///properties defining the Salesorder and passes them to this method. The method generates a request
		///cycle to QuickBooks containing a transaction update request. The response message is parsed to
		///update the component properties.
		///
		///It is not possible to undo this method if successful. You may want to view the Salesorder
		///in QuickBooks itself to verify successful transaction update, or use the Get method to
		///refresh the component properties to reflect the new data.
		/// </remarks>
		public void Update() {
			try {
				((ibq31cf)this.obj).ao();
			} catch(ibq31dt ex) {
				throw new IBizQBSalesorderException(ex);
			}
		}
		#endregion
		
	}
	
}
