/*
 * Wraps a core engine object, a core.ibq31dz held in obj, in a designer-friendly Component. Header
 * fields of an estimate are properties, line-item fields are per-index indexer objects, and
 * operations are methods, each forwarding to one core call. Strings cross the boundary through
 * core.j2cs.ibq31t.a in both directions, and core.ibq31dt failures from setters, indexers and
 * methods are rethrown as IBizQBEstimateException. The constructor hands the component itself to
 * the core, seeds default values through the core setters and then runs a license check. The
 * explicit interface methods raise OnStatus and OnWarning, and Dispose releases the license and
 * then the core object.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Runtime.CompilerServices;

namespace nsoftware.IBizQB {
	[DefaultEvent("OnWarning")]
	[LicenseProviderAttribute(typeof(EstimateExtraValues))]
	public partial class Estimate : System.ComponentModel.Component, core.ibq31bp {
		/// <summary>
		/// Set only on the plain LicenseManager.Validate path at the end of the constructor; it
		/// stays null on the init-string and ASP.NET paths, and Dispose releases it when present.
		/// </summary>
		private License lob;

		/// <summary>
		/// HttpContext.Current is null when the current thread is not serving an ASP.NET request,
		/// so a null result means "not in a web request".
		/// </summary>
		private object GetHttpContextBase()
		{
			return HttpContext.Current;
		}

		/// <summary>
		/// Any exception raised while reading the context is turned into null, so callers only ever
		/// test for null.
		/// </summary>
		private object GetHttpContext()
		{
			try {
				return GetHttpContextBase();
			}
			catch {
				return null;
			}
		}

		private bool FromLocalHostBase()
		{
			object context = GetHttpContext();
			if (context==null)
				return false;
			
			HttpContext hContext;

			try {
				// Any exception here, from the cast, the DNS lookup or the request, falls through
				// to the final return false.
				hContext = (HttpContext)context;
				// Only the first entry of AddressList is compared, so on a host with several
				// addresses a request arriving on any other address does not count as local.
				string localHost = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
				if (hContext.Request.UserHostAddress.Equals(localHost))
					return true;
				if (hContext.Request.UserHostAddress.StartsWith("127.0.0."))
					return true;
			} catch (System.Exception) {}
			
			return false;
		}

		/// <summary>
		/// Wraps the check once more so that no exception can escape into the constructor; failure
		/// means "not local".
		/// </summary>
		private bool FromLocalHost()
		{
			try {
				return FromLocalHostBase();
			}
			catch {
				return false;
			}
		}

		/// <summary>
		/// The parameterless, container-only and init-string overloads all chain to the
		/// two-argument constructor, passing null for whatever they lack.
		/// </summary>
		public Estimate() : this((IContainer)null, null) { }

		public Estimate(IContainer container) : this(container, null) { }

		public Estimate(string initstr) : this((IContainer)null, initstr) { }

		/// <summary>
		/// Builds the core object and indexers first, then chooses a license path. The init string
		/// takes priority, local web requests skip licensing, and other cases validate through
		/// LicenseManager.
		/// </summary>
		public Estimate(IContainer container, string initstr)
		{
			lob = null;
			
			string _initstr = initstr;
			// Registering with the container lets the container dispose this component along with
			// its other members.
			if (container != null)
				container.Add(this);
			try {
				// The same component reference is passed twice, so the core can call back into it,
				// including the explicit interface methods below that raise events.
				this.obj = new core.ibq31dz(this, this);
				// Every indexer wraps the same core object, so all of them read and write the same
				// set of line items.
				this.ItemMarkupRate = new ItemMarkupRateIndexer(obj);
				this.ItemMarkupRatePercent = new ItemMarkupRatePercentIndexer(obj);
				this.ItemName = new ItemNameIndexer(obj);
				this.ItemId = new ItemIdIndexer(obj);
				this.ItemGroupName = new ItemGroupNameIndexer(obj);
				this.ItemGroupId = new ItemGroupIdIndexer(obj);
				this.ItemDescription = new ItemDescriptionIndexer(obj);
				this.ItemQuantity = new ItemQuantityIndexer(obj);
				this.ItemRate = new ItemRateIndexer(obj);
				this.ItemRatePercent = new ItemRatePercentIndexer(obj);
				this.ItemClassName = new ItemClassNameIndexer(obj);
				this.ItemClassId = new ItemClassIdIndexer(obj);
				this.ItemAmount = new ItemAmountIndexer(obj);
				this.ItemTaxCodeId = new ItemTaxCodeIdIndexer(obj);
				this.ItemTaxCodeName = new ItemTaxCodeNameIndexer(obj);


				// Seeds the core through the same setters the properties use: i is BillingAddress,
				// o CustomerName, d CustomerId, and so on down to p for TransactionDate. These
				// match the DefaultValue attributes. QBRequestId, QBXMLVersion and ItemCount are
				// not seeded here.
				obj.i(core.j2cs.ibq31t.a(""));
				obj.o(core.j2cs.ibq31t.a(""));
				obj.d(core.j2cs.ibq31t.a(""));
				obj.g(core.j2cs.ibq31t.a(""));
				obj.n(core.j2cs.ibq31t.a(""));
				obj.f(core.j2cs.ibq31t.a(""));
				obj.m(core.j2cs.ibq31t.a(""));
				obj.e(core.j2cs.ibq31t.a(""));
				obj.ai(core.j2cs.ibq31t.a(""));
				obj.ar(core.j2cs.ibq31t.a(""));
				// QBConnectionMode is seeded as 0 through ah, the setter that property uses, which
				// matches its DefaultValue(0).
				obj.ah(0);
				obj.a(core.j2cs.ibq31t.a(""));
				obj.b(core.j2cs.ibq31t.a(""));
				obj.l(core.j2cs.ibq31t.a(""));
				obj.h(core.j2cs.ibq31t.a(""));
				obj.k(core.j2cs.ibq31t.a(""));
				obj.j(core.j2cs.ibq31t.a(""));
				obj.c(core.j2cs.ibq31t.a(""));
				obj.p(core.j2cs.ibq31t.a(""));
			}
			catch (core.ibq31dt e) { }

        // With an init string, the string is handed to core.ibq31dy.a and LicenseManager is not
        // consulted at all.
        if (_initstr != null)
					core.ibq31dy.a(62,typeof(Estimate),_initstr);
				else if(!FromLocalHost()) {
					// Inside an ASP.NET request at runtime, validation runs under a replacement
					// context. Outside one, or in design mode, the plain Validate result is stored
					// in lob so Dispose can release it.
					if(GetHttpContext()!=null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
						// LicenseManager.CurrentContext is process-wide, so the swap, validate and
						// restore sequence is serialized by locking on the LicenseManager type.
						lock(typeof(LicenseManager)) {
							// Saved so the finally block can put back whatever context the host
							// had before this constructor ran.
							LicenseContext savedContext = LicenseManager.CurrentContext;
							try {
								LicenseManager.CurrentContext = new core.ibq31cy();
								// LockContext keeps other code from changing CurrentContext until
								// UnlockContext is called with the same licenseManagerLock object.
								LicenseManager.LockContext(licenseManagerLock);
								// Validate throws when no valid license is granted, which sends
								// control to the catch block. Its returned License is not kept on
								// this path.
								LicenseManager.Validate(typeof(Estimate), this);
							}
							catch {
								// On validation failure a zeroed int is passed by reference to
								// core.ibq31dy.a, with the same first argument 62 as the
								// init-string path.
								int _cstv = 0;
								core.ibq31dy.a(62,typeof(Estimate), ref _cstv);
												}
							finally {
								// Runs on success and on failure, so the context lock is released
								// and the host's original context restored in either case.
								LicenseManager.UnlockContext(licenseManagerLock);
								LicenseManager.CurrentContext = savedContext;
							}
						}
					}
					else
						lob = LicenseManager.Validate(typeof(Estimate), this);
				}
			
		}

		/// <summary>
		/// The license is released and nulled first, so a second Dispose skips it; the core object
		/// is then disposed before the base Component cleanup.
		/// </summary>
		override protected void Dispose(bool disposing)
		{
			if (lob != null) {
				lob.Dispose();
				lob = null;
			}
						((core.ibq31dz)obj).Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Always returns an empty string and ignores assignments; the property exists so the
		/// designer shows it with the attached type editor.
		/// </summary>
		[ParenthesizePropertyName(true)]
		[EditorAttribute(typeof(AboutEstimateTypeEditor),typeof(UITypeEditor))]
		public string About {
			get {
				return "";
			}
			set { }
		}

		#region Event Handling
		
		/// <summary>
		/// Each event checks for subscribers before allocating its args, and swallows any exception
		/// a handler throws so it cannot propagate back into the core.
		/// </summary>
		public delegate void OnErrorHandler(object sender, EstimateErrorEventArgs e);
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		
		public delegate void OnStatusHandler(object sender, EstimateStatusEventArgs e);
		[Description("Shows the progress of the QuickBooks connection.")]
		public event OnStatusHandler OnStatus;
		
		public delegate void OnWarningHandler(object sender, EstimateWarningEventArgs e);
		[Description("Fired when a warning occurs.")]
		public event OnWarningHandler OnWarning;
		

		/// <summary>
		/// Raises OnError with the numeric code and the description converted to a .NET string; it
		/// is private, so errors surface only through code in this class.
		/// </summary>
		private void FireError(int errorCode, core.j2cs.ibq31t description)
		{
			if (OnError != null) {
				EstimateErrorEventArgs e = new EstimateErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = core.j2cs.ibq31t.a(description);
				try {
					OnError(this, e);
				} catch (Exception) {}
			}
		}
		
		/// <summary>
		/// Explicit interface implementation reached through the core; a single-message overload
		/// raises OnStatus with the converted message.
		/// </summary>
		void core.ibq31v.a(core.j2cs.ibq31t message)
		{
			if (OnStatus != null) {
				EstimateStatusEventArgs e = new EstimateStatusEventArgs();
				e._Message = core.j2cs.ibq31t.a(message);
				try {
					OnStatus(this, e);
				} catch (Exception) {}
			}
		}
		
		/// <summary>
		/// Overload taking a code and description raises OnWarning; the two interface methods are
		/// told apart only by their parameter lists.
		/// </summary>
		void core.ibq31v.a(int code, core.j2cs.ibq31t description)
		{
			if (OnWarning != null) {
				EstimateWarningEventArgs e = new EstimateWarningEventArgs();
				e._Code = code;
				e._Description = core.j2cs.ibq31t.a(description);
				try {
					OnWarning(this, e);
				} catch (Exception) {}
			}
		}
		
		
		
		#endregion

		public partial class ItemMarkupRateIndexer
		{
			/// <summary>
			/// The constructor is internal, so outside code cannot build an indexer; it casts the
			/// passed object to core.ibq31dz, and any other type throws InvalidCastException.
			/// </summary>
			internal ItemMarkupRateIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads call obj.r(index) and writes call obj.e(index, value); the index is passed
			/// through unchecked, so any range rule is enforced by the core and reported as
			/// IBizQBEstimateException.
			/// </summary>
			public int this[int index]
			{
				get
				{
					try {
						return obj.r(index);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.e(index,value);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		/// <summary>
		/// Backing field filled once by the constructor; it stays null if construction stopped
		/// before this indexer was created.
		/// </summary>
		private ItemMarkupRateIndexer _ItemMarkupRate;
		/// <summary>
		/// The setter is public, but with internal constructors the only values outside code can
		/// assign are null or another Estimate's indexer, which would then route to that other
		/// component's core.
		/// </summary>
		public ItemMarkupRateIndexer ItemMarkupRate {
			get { return _ItemMarkupRate; }
			set { _ItemMarkupRate = value; }
		}
		public partial class ItemMarkupRatePercentIndexer
		{
			internal ItemMarkupRatePercentIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Same pattern with a different core pair: t reads and i(index, value) writes. Core
			/// method letters are overloaded by signature, so i(int, int) here is unrelated to
			/// i(string) for BillingAddress.
			/// </summary>
			public int this[int index]
			{
				get
				{
					try {
						return obj.t(index);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.i(index,value);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemMarkupRatePercentIndexer _ItemMarkupRatePercent;
		public ItemMarkupRatePercentIndexer ItemMarkupRatePercent {
			get { return _ItemMarkupRatePercent; }
			set { _ItemMarkupRatePercent = value; }
		}
		public partial class ItemNameIndexer
		{
			internal ItemNameIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// String indexers convert in both directions: the getter turns the core string
			/// returned by w(index) into a .NET string, and the setter converts the value before
			/// r(index, value).
			/// </summary>
			public string this[int index]
			{
				get
				{
					try {
						return core.j2cs.ibq31t.a(obj.w(index));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.r(index,core.j2cs.ibq31t.a(value));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemNameIndexer _ItemName;
		public ItemNameIndexer ItemName {
			get { return _ItemName; }
			set { _ItemName = value; }
		}
		public partial class ItemIdIndexer
		{
			internal ItemIdIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads u(index) and writes j(index, value), converting strings both ways through
			/// ibq31t.a.
			/// </summary>
			public string this[int index]
			{
				get
				{
					try {
						return core.j2cs.ibq31t.a(obj.u(index));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.j(index,core.j2cs.ibq31t.a(value));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemIdIndexer _ItemId;
		public ItemIdIndexer ItemId {
			get { return _ItemId; }
			set { _ItemId = value; }
		}
		public partial class ItemGroupNameIndexer
		{
			internal ItemGroupNameIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads m(index) and writes s(index, value); the ItemGroupId indexer below uses the
			/// same two letters the other way round.
			/// </summary>
			public string this[int index]
			{
				get
				{
					try {
						return core.j2cs.ibq31t.a(obj.m(index));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.s(index,core.j2cs.ibq31t.a(value));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemGroupNameIndexer _ItemGroupName;
		public ItemGroupNameIndexer ItemGroupName {
			get { return _ItemGroupName; }
			set { _ItemGroupName = value; }
		}
		public partial class ItemGroupIdIndexer
		{
			internal ItemGroupIdIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads s(index) and writes m(index, value), the mirror of ItemGroupName's pair.
			/// </summary>
			public string this[int index]
			{
				get
				{
					try {
						return core.j2cs.ibq31t.a(obj.s(index));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.m(index,core.j2cs.ibq31t.a(value));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemGroupIdIndexer _ItemGroupId;
		public ItemGroupIdIndexer ItemGroupId {
			get { return _ItemGroupId; }
			set { _ItemGroupId = value; }
		}
		public partial class ItemDescriptionIndexer
		{
			internal ItemDescriptionIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads ag(index) and writes h(index, value); ag with a string argument is a different
			/// core call used by AXMImport.
			/// </summary>
			public string this[int index]
			{
				get
				{
					try {
						return core.j2cs.ibq31t.a(obj.ag(index));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.h(index,core.j2cs.ibq31t.a(value));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemDescriptionIndexer _ItemDescription;
		public ItemDescriptionIndexer ItemDescription {
			get { return _ItemDescription; }
			set { _ItemDescription = value; }
		}
		public partial class ItemQuantityIndexer
		{
			internal ItemQuantityIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads af(index) and writes c(index, value); af(string) serves GetCustomField and
			/// c(string) serves TermsId.
			/// </summary>
			public int this[int index]
			{
				get
				{
					try {
						return obj.af(index);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.c(index,value);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemQuantityIndexer _ItemQuantity;
		public ItemQuantityIndexer ItemQuantity {
			get { return _ItemQuantity; }
			set { _ItemQuantity = value; }
		}
		public partial class ItemRateIndexer
		{
			internal ItemRateIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads p(index) and writes d(index, value); these are separate overloads from
			/// p(string) and d(string), which TransactionDate and CustomerId use.
			/// </summary>
			public int this[int index]
			{
				get
				{
					try {
						return obj.p(index);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.d(index,value);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemRateIndexer _ItemRate;
		public ItemRateIndexer ItemRate {
			get { return _ItemRate; }
			set { _ItemRate = value; }
		}
		public partial class ItemRatePercentIndexer
		{
			internal ItemRatePercentIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads n(index) and writes g(index, value).
			/// </summary>
			public int this[int index]
			{
				get
				{
					try {
						return obj.n(index);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.g(index,value);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemRatePercentIndexer _ItemRatePercent;
		public ItemRatePercentIndexer ItemRatePercent {
			get { return _ItemRatePercent; }
			set { _ItemRatePercent = value; }
		}
		public partial class ItemClassNameIndexer
		{
			internal ItemClassNameIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads x(index) and writes i(index, value), a third overload of i alongside
			/// BillingAddress and ItemMarkupRatePercent.
			/// </summary>
			public string this[int index]
			{
				get
				{
					try {
						return core.j2cs.ibq31t.a(obj.x(index));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.i(index,core.j2cs.ibq31t.a(value));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemClassNameIndexer _ItemClassName;
		public ItemClassNameIndexer ItemClassName {
			get { return _ItemClassName; }
			set { _ItemClassName = value; }
		}
		public partial class ItemClassIdIndexer
		{
			internal ItemClassIdIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads q(index) and writes l(index, value).
			/// </summary>
			public string this[int index]
			{
				get
				{
					try {
						return core.j2cs.ibq31t.a(obj.q(index));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.l(index,core.j2cs.ibq31t.a(value));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemClassIdIndexer _ItemClassId;
		public ItemClassIdIndexer ItemClassId {
			get { return _ItemClassId; }
			set { _ItemClassId = value; }
		}
		public partial class ItemAmountIndexer
		{
			internal ItemAmountIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads ae(index) and writes f(index, value); ae(string) is the separate core call
			/// behind Get.
			/// </summary>
			public int this[int index]
			{
				get
				{
					try {
						return obj.ae(index);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.f(index,value);
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemAmountIndexer _ItemAmount;
		public ItemAmountIndexer ItemAmount {
			get { return _ItemAmount; }
			set { _ItemAmount = value; }
		}
		public partial class ItemTaxCodeIdIndexer
		{
			internal ItemTaxCodeIdIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads ab(index) and writes q(index, value); ab() with no argument is the Memo
			/// getter.
			/// </summary>
			public string this[int index]
			{
				get
				{
					try {
						return core.j2cs.ibq31t.a(obj.ab(index));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.q(index,core.j2cs.ibq31t.a(value));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemTaxCodeIdIndexer _ItemTaxCodeId;
		public ItemTaxCodeIdIndexer ItemTaxCodeId {
			get { return _ItemTaxCodeId; }
			set { _ItemTaxCodeId = value; }
		}
		public partial class ItemTaxCodeNameIndexer
		{
			internal ItemTaxCodeNameIndexer(object obj)
			{
				this.obj = (core.ibq31dz)obj;
			}
			/// <summary>
			/// Reads ac(index) and writes n(index, value); ac() with no argument is the TaxItemName
			/// getter.
			/// </summary>
			public string this[int index]
			{
				get
				{
					try {
						return core.j2cs.ibq31t.a(obj.ac(index));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
				set
				{
					try {
						obj.n(index,core.j2cs.ibq31t.a(value));
					}
					catch (core.ibq31dt e) {
						throw new IBizQBEstimateException(e);
					}
				}
			}
		}
		private ItemTaxCodeNameIndexer _ItemTaxCodeName;
		public ItemTaxCodeNameIndexer ItemTaxCodeName {
			get { return _ItemTaxCodeName; }
			set { _ItemTaxCodeName = value; }
		}

		#region Properties
		/// <summary>
		/// Read-only and hidden from designer serialization, so the designer never writes it back.
		/// The getter has no try block, so a core.ibq31dt reaches the caller unwrapped.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Estimate")]
		[DefaultValue(0)]
		[Description("Amount of transaction.")]
		[Browsable(true)]
		public int Amount {
			get
			{
				return obj.x();
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Address to bill to.")]
		[Browsable(true)]
		public string BillingAddress {
			// Getters of header properties call the core directly without wrapping exceptions,
			// while setters convert core.ibq31dt into IBizQBEstimateException.
			get
			{
				return core.j2cs.ibq31t.a(obj.r());
			}
			set
			{
				try {
					obj.i(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("A reference to the customer or customer job.")]
		[Browsable(true)]
		public string CustomerName {
			get
			{
				return core.j2cs.ibq31t.a(obj.ah());
			}
			set
			{
				try {
					obj.o(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("A reference to the customer or customer job.")]
		[Browsable(true)]
		public string CustomerId {
			get
			{
				return core.j2cs.ibq31t.a(obj.aa());
			}
			set
			{
				try {
					obj.d(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Reference to message to appear to customer.")]
		[Browsable(true)]
		public string CustomerMessageName {
			get
			{
				return core.j2cs.ibq31t.a(obj.f());
			}
			set
			{
				try {
					obj.g(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Reference to message to appear to customer.")]
		[Browsable(true)]
		public string CustomerMessageId {
			get
			{
				return core.j2cs.ibq31t.a(obj.z());
			}
			set
			{
				try {
					obj.n(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Date when payment is due.")]
		[Browsable(true)]
		public string DueDate {
			get
			{
				return core.j2cs.ibq31t.a(obj.d());
			}
			set
			{
				try {
					obj.f(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Estimate")]
		[DefaultValue("")]
		[Description("An alphanumerical identifier generated by the server.")]
		[Browsable(false)]
		public string Id {
			get
			{
				return core.j2cs.ibq31t.a(obj.g());
			}
		}

		/// <summary>
		/// ItemCount's setter, o(int), is a different overload from o(string), which sets
		/// CustomerName.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Estimate")]
		[DefaultValue(0)]
		[Description("Number of line items.")]
		[Browsable(false)]
		public int ItemCount {
			get
			{
				return obj.ax();
			}
			set
			{
				try {
					obj.o(value);
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Memo to appear on internal reports only.")]
		[Browsable(true)]
		public string Memo {
			get
			{
				return core.j2cs.ibq31t.a(obj.ab());
			}
			set
			{
				try {
					obj.m(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("P.O. number.")]
		[Browsable(true)]
		public string PONumber {
			get
			{
				return core.j2cs.ibq31t.a(obj.p());
			}
			set
			{
				try {
					obj.e(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("The last XML response aggregate received from QuickBooks.")]
		[Browsable(true)]
		public string QBResponseAggregate {
			get
			{
				return core.j2cs.ibq31t.a(obj.a8());
			}
			set
			{
				try {
					obj.ai(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("An aggregate consisting of various QuickBooks connection properties.")]
		[Browsable(true)]
		public string QBConnectionString {
			get
			{
				return core.j2cs.ibq31t.a(obj.bp());
			}
			set
			{
				try {
					obj.ar(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Estimate")]
		[DefaultValue("")]
		[Description("The file currently open in QuickBooks.")]
		[Browsable(false)]
		public string QBOpenCompanyFile {
			get
			{
				return core.j2cs.ibq31t.a(obj.bd());
			}
		}

		[Category("Estimate")]
		[DefaultValue(0)]
		[Description("The mode of connection to QuickBooks.")]
		[Browsable(true)]
		public EstimateQBConnectionModes QBConnectionMode {
			// The getter casts the core's int straight to the enum, so a value with no named
			// member still comes back as that number. The setter passes the enum's underlying int
			// to ah.
			get
			{
				return (EstimateQBConnectionModes)obj.bh();
			}
			set
			{
				try {
					obj.ah((int)value);
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Estimate")]
		[DefaultValue("")]
		[Description("The Id of the next message to be sent to QuickBooks.")]
		[Browsable(false)]
		public string QBRequestId {
			get
			{
				return core.j2cs.ibq31t.a(obj.bg());
			}
			// Settable from code but hidden from the designer, and not seeded by the constructor,
			// so its initial value comes only from the core.
			set
			{
				try {
					obj.al(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Estimate")]
		[DefaultValue("1.1")]
		[Description("The version of QBXML used in the outgoing message.")]
		[Browsable(false)]
		public string QBXMLVersion {
			// The DefaultValue attribute only guides the designer; the constructor does not push
			// this value, so the effective default is whatever the core's bm returns.
			get
			{
				return core.j2cs.ibq31t.a(obj.bm());
			}
			set
			{
				try {
					obj.aa(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Reference number for the transaction.")]
		[Browsable(true)]
		public string RefNumber {
			get
			{
				return core.j2cs.ibq31t.a(obj.u());
			}
			set
			{
				try {
					obj.a(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Reference to (initials of) sales rep.")]
		[Browsable(true)]
		public string SalesRepName {
			get
			{
				return core.j2cs.ibq31t.a(obj.q());
			}
			set
			{
				try {
					obj.b(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Reference to (initials of) sales rep.")]
		[Browsable(true)]
		public string SalesRepId {
			get
			{
				return core.j2cs.ibq31t.a(obj.s());
			}
			set
			{
				try {
					obj.l(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Estimate")]
		[DefaultValue(0)]
		[Description("Total amount of sales tax.")]
		[Browsable(true)]
		public int SalesTaxTotal {
			// Read-only and not serialized. Like Amount and Subtotal, it is computed or returned
			// by the core and cannot be set here.
			get
			{
				return obj.l();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Estimate")]
		[DefaultValue(0)]
		[Description("Gross subtotal; doesn't count taxes/amount already paid.")]
		[Browsable(true)]
		public int Subtotal {
			get
			{
				return obj.t();
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Reference to detailed taxation information.")]
		[Browsable(true)]
		public string TaxItemName {
			get
			{
				return core.j2cs.ibq31t.a(obj.ac());
			}
			set
			{
				try {
					obj.h(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Reference to detailed taxation information.")]
		[Browsable(true)]
		public string TaxItemId {
			get
			{
				return core.j2cs.ibq31t.a(obj.e());
			}
			set
			{
				try {
					obj.k(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Reference to terms of payment.")]
		[Browsable(true)]
		public string TermsName {
			get
			{
				return core.j2cs.ibq31t.a(obj.v());
			}
			set
			{
				try {
					obj.j(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Reference to terms of payment.")]
		[Browsable(true)]
		public string TermsId {
			get
			{
				return core.j2cs.ibq31t.a(obj.o());
			}
			set
			{
				try {
					obj.c(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}

		[Category("Estimate")]
		[DefaultValue("")]
		[Description("Date of transaction.")]
		[Browsable(true)]
		public string TransactionDate {
			get
			{
				return core.j2cs.ibq31t.a(obj.k());
			}
			set
			{
				try {
					obj.p(core.j2cs.ibq31t.a(value));
				}
				catch (core.ibq31dt e) {
					throw new IBizQBEstimateException(e);
				}
			}
		}


		/// <summary>
		/// A single static object shared by every Estimate, so the LockContext and UnlockContext
		/// calls in any constructor always use the same key.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		#endregion

		#region Methods

		/// <summary>
		/// Sends the converted string to core av and returns its converted reply; any core failure
		/// becomes IBizQBEstimateException.
		/// </summary>
		public string Config(string configurationString)
		{
			try {
				return core.j2cs.ibq31t.a(obj.av(core.j2cs.ibq31t.a(configurationString)));
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		public string GetSpecialField(string fieldName)
		{
			try {
				return core.j2cs.ibq31t.a(obj.ao(core.j2cs.ibq31t.a(fieldName)));
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		/// <summary>
		/// Uses the two-string overload c, distinct from c(string) for TermsId and c(int, int) for
		/// ItemQuantity.
		/// </summary>
		public void SetSpecialField(string fieldName, string newValue)
		{
			try {
				obj.c(core.j2cs.ibq31t.a(fieldName), core.j2cs.ibq31t.a(newValue));
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		/// <summary>
		/// Calls the parameterless an; CheckRequestStatus uses the overload an(string), so the two
		/// must not be confused when editing.
		/// </summary>
		public void Add()
		{
			try {
				obj.an();
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		public void Delete()
		{
			try {
				obj.a9();
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		/// <summary>
		/// Passes the id to ae(string), which is separate from the ae(int) used by the ItemAmount
		/// indexer.
		/// </summary>
		public void Get(string id)
		{
			try {
				obj.ae(core.j2cs.ibq31t.a(id));
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		public void Reset()
		{
			try {
				obj.bc();
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		/// <summary>
		/// Like every method here, it forwards to a single parameterless core call and rethrows
		/// core.ibq31dt as IBizQBEstimateException; any connection state is kept in the core.
		/// </summary>
		public void OpenQBConnection()
		{
			try {
				obj.bo();
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		public void CloseQBConnection()
		{
			try {
				obj.br();
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		/// <summary>
		/// ag(string) is the import call, while ag(int) reads an item description.
		/// </summary>
		public void AXMImport(string XMLData)
		{
			try {
				obj.ag(core.j2cs.ibq31t.a(XMLData));
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		public string AXMExport()
		{
			try {
				return core.j2cs.ibq31t.a(obj.at());
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		public void WebExport()
		{
			try {
				obj.a6();
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		/// <summary>
		/// Converts the request id in and the result out, using an(string) rather than the
		/// parameterless an behind Add.
		/// </summary>
		public string CheckRequestStatus(string requestId)
		{
			try {
				return core.j2cs.ibq31t.a(obj.an(core.j2cs.ibq31t.a(requestId)));
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		public string GetCustomField(string fieldName)
		{
			try {
				return core.j2cs.ibq31t.a(obj.af(core.j2cs.ibq31t.a(fieldName)));
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		/// <summary>
		/// Two-string overload b, distinct from b(string), which sets SalesRepName.
		/// </summary>
		public void SetCustomField(string fieldName, string fieldValue)
		{
			try {
				obj.b(core.j2cs.ibq31t.a(fieldName), core.j2cs.ibq31t.a(fieldValue));
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}
		
		/// <summary>
		/// Calls the parameterless ao; the string overload ao serves GetSpecialField.
		/// </summary>
		public void Update()
		{
			try {
				obj.ao();
			}
			catch (core.ibq31dt e) {
				throw new IBizQBEstimateException(e);
			}
		}

		#endregion
	}
}
