/*
 * Wraps an ibq31dp instance as a designer-visible Component that gathers QuickBooks search
 * criteria, runs a search and exposes the results. Each setter that reaches obj passes strings
 * through ibq31t.a and rethrows any ibq31dt as IBizQBObjsearchException, as do the public methods
 * and the two result indexers. The constructor creates obj, points both indexers at it and resets
 * each search field to empty or zero. It then picks one license path, depending on whether an init
 * string was given and whether an ASP.NET request is being handled. The explicit ibq31v methods
 * raise OnStatus and OnWarning.
 */
using System;
#pragma warning disable CS1591

using nsoftware.core;
using nsoftware.core.j2cs;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web;

namespace nsoftware.IBizQB
{
    using System.ComponentModel;
	/**
	 * <summary>
	 * Component that searches QuickBooks records matching a set of search fields.
	 * </summary>
	 */
	[System.ComponentModel.DefaultEvent("OnWarning")]
	[LicenseProvider(typeof(ObjsearchExtraValues))]

    public class Objsearch : System.ComponentModel.Component, ibq31bt {
		/// <summary>
		/// Holds the License returned by LicenseManager.Validate in the constructor's last branch.
		/// It stays null on every other license path, and Dispose releases it only when it is set.
		/// </summary>
		private License lob = null;

		/// <summary>
		/// Key passed to both LicenseManager.LockContext and UnlockContext. Unlocking needs the
		/// same object that locked, so a single static instance serves every construction.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		
		private object GetHttpContextBase()
		{
			// HttpContext.Current is null when no ASP.NET request is being handled on this thread,
			// so the constructor then treats the host as non-web.
			return HttpContext.Current;
		}
		
		private object GetHttpContext()
		{
			try
			{
				// Any exception while reading the context is swallowed and reported as null, the
				// same as having no web context.
				return GetHttpContextBase();
			}
			catch
			{}
			return null;
		}

		private bool FromLocalHostBase()
		{
			object httpContext = GetHttpContext();
			if (httpContext != null)
			{
				try
				{
					System.Web.HttpContext httpContext2 = (System.Web.HttpContext) httpContext;
					// Resolves this machine's host name and compares only the first address in the
					// list, so a request arriving on another local address does not match here. An
					// empty list throws, and the catch below turns that into false.
					string tmp = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
					if (httpContext2.Request.UserHostAddress.Equals(tmp))
					{
						return true;
					}
					if (httpContext2.Request.UserHostAddress.StartsWith("127.0.0."))
					{
						return true;
					}
				}
				catch (System.Exception)
				{
				}
			}
			return false;
		}
		
		private bool FromLocalHost()
		{
			try
			{
				// Keeps any exception from escaping into the constructor; any failure counts as
				// not local.
				return FromLocalHostBase();
			}
			catch
			{}
			return false;
		}
		
		/// <summary>
		/// Every property, method and indexer delegates to this object. It is created in the
		/// constructor and disposed in Dispose.
		/// </summary>
		internal ibq31dp obj;

		/// <summary>
		/// Both indexers are built in the constructor around obj, but their public setters let
		/// callers replace them.
		/// </summary>
		private ResultAggregateIndexer _ResultAggregate;
		private ResultIdIndexer _ResultId;

		[ParenthesizePropertyName(true)]
		[Editor(typeof(AboutObjsearchTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public String About {
			get {
				return "";
			}
			set {
			}
		}

		/**
		 * The account name to search for in a transaction.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("An account name to search for in a transaction.")]
		public String AccountName {
			get {
				return ibq31t.a(obj.x());
			}
			set {
				// The string is converted with ibq31t.a before reaching obj, and an ibq31dt from
				// obj is rethrown as IBizQBObjsearchException. Every criterion setter below
				// follows this pattern.
				try {
					obj.f(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * Limits the search to active or inactive records only.
		 */
		[DefaultValue(0)]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("Limits the search to active or inactive records only.")]
		public ObjsearchActiveStatus ActiveStatus {
			get {
				// The integer from obj is cast to the enum without a range check, so a number
				// outside the enum's members comes back as an unnamed enum value.
				return (ObjsearchActiveStatus) obj.aj();
			}
			set {
				try {
					obj.h((Int32) value);
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * An entity name to search for in a transaction.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("An entity name to search for in a transaction.")]
		public String EntityName {
			get {
				return ibq31t.a(obj.ai());
			}
			set {
				try {
					obj.g(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * The type of item to search for.
		 */
		[DefaultValue(0)]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("The type of item to search for.")]
		public ObjsearchItemTypes ItemType {
			get {
				return (ObjsearchItemTypes) obj.al();
			}
			set {
				try {
					// obj.g is overloaded: this property uses the int form, while EntityName uses
					// the string form. The constructor's reset relies on the same distinction.
					obj.g((Int32) value);
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * The maximum number of results to be returned from a search.
		 */
		[DefaultValue(0)]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("The maximum number of results to be returned from a search.")]
		public int MaxResults {
			get {
				return obj.aa();
			}
			set {
				try {
					// Uses the int overload of obj.f; AccountName uses the string overload.
					obj.f((Int32) value);
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * Latest modified date to search for.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("Latest modified date to search for.")]
		public String ModifiedDateEnd {
			get {
				return ibq31t.a(obj.ah());
			}
			set {
				try {
					obj.m(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * Earliest modified date to search for.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("Earliest modified date to search for.")]
		public String ModifiedDateStart {
			get {
				return ibq31t.a(obj.ao());
			}
			set {
				try {
					obj.p(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * String which names are to contain.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("String which names are to contain.")]
		public String NameContains {
			get {
				return ibq31t.a(obj.ap());
			}
			set {
				try {
					obj.e(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * String which names are to end with.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("String which names are to end with.")]
		public String NameEndsWith {
			get {
				return ibq31t.a(obj.l());
			}
			set {
				try {
					obj.l(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * Ending point of a name range.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("Ending point of a name range.")]
		public String NameRangeEnd {
			get {
				return ibq31t.a(obj.an());
			}
			set {
				try {
					// The string overload of obj.h; ActiveStatus uses its int overload.
					obj.h(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * Starting point of a name range.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("Starting point of a name range.")]
		public String NameRangeStart {
			get {
				return ibq31t.a(obj.ar());
			}
			set {
				try {
					// The string overload of obj.k; PaidStatus uses its int overload.
					obj.k(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * String which names are to start with.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("String which names are to start with.")]
		public String NameStartsWith {
			get {
				return ibq31t.a(obj.ak());
			}
			set {
				try {
					obj.d(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * Limits the search to paid or unpaid transactions only.
		 */
		[DefaultValue(0)]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("Limits the search to paid or unpaid transactions only.")]
		public ObjsearchPaidStatus PaidStatus {
			get {
				return (ObjsearchPaidStatus) obj.p();
			}
			set {
				try {
					obj.k((Int32) value);
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * An aggregate consisting of various QuickBooks connection properties.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("An aggregate consisting of various QuickBooks connection properties.")]
		public String QBConnectionString {
			get {
				return ibq31t.a(obj.bp());
			}
			set {
				try {
					obj.ar(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * The mode of connection to QuickBooks.
		 */
		[DefaultValue(0)]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("The mode of connection to QuickBooks.")]
		public ObjsearchQBConnectionModes QBConnectionMode {
			get {
				return (ObjsearchQBConnectionModes) obj.bh();
			}
			set {
				try {
					obj.ah((Int32) value);
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * The file currently open in QuickBooks.
		 */
		[DefaultValue("")]
		[Browsable(false)]
		[Category("ObjSearch")]
		[Description("The file currently open in QuickBooks.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String QBOpenCompanyFile {
			get {
				// This property has no setter and is hidden from the designer, so its value comes
				// only from obj.
				return ibq31t.a(obj.bd());
			}
		}

		/**
		 * The Id of the next message to be sent to QuickBooks.
		 */
		[DefaultValue("")]
		[Browsable(false)]
		[Category("ObjSearch")]
		[Description("The Id of the next message to be sent to QuickBooks.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String QBRequestId {
			get {
				// Unlike the search fields, this property is not reset by the constructor, so its
				// starting value comes from obj.
				return ibq31t.a(obj.bg());
			}
			set {
				try {
					obj.al(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * The version of QBXML used in the outgoing message.
		 */
		[DefaultValue("1.1")]
		[Browsable(false)]
		[Category("ObjSearch")]
		[Description("The version of QBXML used in the outgoing message.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String QBXMLVersion {
			get {
				// The constructor does not reset this either. The DefaultValue of "1.1" only
				// informs the designer and assigns nothing.
				return ibq31t.a(obj.bm());
			}
			set {
				try {
					obj.aa(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * The type of search to perform.
		 */
		[DefaultValue(0)]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("The type of search to perform.")]
		public ObjsearchQueryTypes QueryType {
			get {
				return (ObjsearchQueryTypes) obj.u();
			}
			set {
				try {
					// The int overload of obj.i; TransactionDateStart uses its string overload.
					obj.i((Int32) value);
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * String which RefNumbers are to contain.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("String which RefNumbers are to contain.")]
		public String RefNumberContains {
			get {
				return ibq31t.a(obj.q());
			}
			set {
				try {
					obj.n(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * String which RefNumbers are to end with.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("String which RefNumbers are to end with.")]
		public String RefNumberEndsWith {
			get {
				return ibq31t.a(obj.ac());
			}
			set {
				try {
					obj.q(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * Ending point of a RefNumber range.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("Ending point of a RefNumber range.")]
		public String RefNumberRangeEnd {
			get {
				return ibq31t.a(obj.s());
			}
			set {
				try {
					obj.r(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * Starting point of a RefNumber range.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("Starting point of a RefNumber range.")]
		public String RefNumberRangeStart {
			get {
				return ibq31t.a(obj.ag());
			}
			set {
				try {
					obj.s(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * String which RefNumbers are to start with.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("String which RefNumbers are to start with.")]
		public String RefNumberStartsWith {
			get {
				return ibq31t.a(obj.v());
			}
			set {
				try {
					obj.o(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		public ResultAggregateIndexer ResultAggregate {
			get {
				return _ResultAggregate;
			}
			set {
				// Assigning null here makes a later ResultAggregate[i] throw
				// NullReferenceException at the caller instead of an IBizQBObjsearchException.
				_ResultAggregate = value;
			}
		}
		public class ResultAggregateIndexer {
			private ibq31dp obj;
			internal ResultAggregateIndexer(Object obj) {
				// Casts at once, so any argument that is not an ibq31dp fails here with
				// InvalidCastException rather than at the first index.
				this.obj = (ibq31dp) obj;
			}
			/**
			 * A result aggregate returned from the server.
			 */
			public String this[int index] {
				get  {
					try {
						// The index reaches obj with no bounds check here. A bad index surfaces as
						// whatever obj throws, and it is wrapped only if it is an ibq31dt.
						String tmp = ibq31t.a(obj.d(index));
						return tmp;
					} catch (ibq31dt e) {
						throw new IBizQBObjsearchException(e);
					}
				}
			}
		}

		/**
		 * The count of results returned from the server.
		 */
		[DefaultValue(0)]
		[Browsable(false)]
		[Category("ObjSearch")]
		[Description("The count of results returned from the server.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ResultCount {
			get {
				// Read straight from obj, with no conversion and no exception wrapping.
				return obj.t();
			}
		}

		/**
		 * A unique Id returned from the server.
		 */
		public ResultIdIndexer ResultId {
			get {
				return _ResultId;
			}
			set {
				_ResultId = value;
			}
		}
		public class ResultIdIndexer {
			private ibq31dp obj;
			internal ResultIdIndexer(Object obj) {
				this.obj = (ibq31dp) obj;
			}
			public String this[int index] {
				get  {
					try {
						// Same pattern as ResultAggregate, but through the single-int overload of
						// obj.c. SetSpecialField uses the two-string form of c.
						String tmp = ibq31t.a(obj.c(index));
						return tmp;
					} catch (ibq31dt e) {
						throw new IBizQBObjsearchException(e);
					}
				}
			}
		}

		/**
		 * The special query type; for example ItemService.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("The special query type; for example ItemService.")]
		public String SpecialQueryType {
			get {
				return ibq31t.a(obj.z());
			}
			set {
				try {
					// The string overload of obj.j; TotalBalanceMaximum uses its int overload.
					obj.j(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}
		/**
		 * A maximum balance which returned records should have.
		 */
		[DefaultValue(0)]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("A maximum balance which returned records should have.")]
		public int TotalBalanceMaximum {
			get {
				return obj.o();
			}
			set {
				try {
					obj.j((Int32) value);
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * A minimum balance which returned records should have.
		 */
		[DefaultValue(0)]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("A minimum balance which returned records should have.")]
		public int TotalBalanceMinimum {
			get {
				return obj.ab();
			}
			set {
				try {
					obj.b((Int32) value);
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * Latest transaction date to search for.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("Latest transaction date to search for.")]
		public String TransactionDateEnd {
			get {
				return ibq31t.a(obj.m());
			}
			set {
				try {
					obj.c(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/**
		 * Earliest transaction date to search for.
		 */
		[DefaultValue("")]
		[Browsable(true)]
		[Category("ObjSearch")]
		[Description("Earliest transaction date to search for.")]
		public String TransactionDateStart {
			get {
				return ibq31t.a(obj.r());
			}
			set {
				try {
					obj.i(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBObjsearchException(e);
				}
			}
		}

		/// <summary>
		/// Object constructor.
		/// </summary>
		public Objsearch() 
			: this(null, null) {
		}

		/// <summary>
		/// Object constructor.
		/// </summary>
		/// <param name="container"></param>
		public Objsearch(System.ComponentModel.IContainer container) 
			: this(container, null) {
		}
		
		/// <summary>
		/// A non-null init string sends the constructor down its first license branch instead of
		/// LicenseManager validation.
		/// </summary>
		public Objsearch(String initstr) 
			: this(null, initstr) {
		}

		/// <summary>
		/// Every other constructor funnels here, passing null for any argument it does not take.
		/// </summary>
		public Objsearch(System.ComponentModel.IContainer container, String initstr) {
			String initstring = initstr;
			if (container != null) {
				// The component joins the container before anything else, so disposing the
				// container later disposes this component too.
				container.Add(this);
			}
			try {
				// The indexers are created only after obj exists because they keep the reference
				// they receive.
				obj = new ibq31dp(this, this);

				ResultAggregate = new ResultAggregateIndexer(obj);
				ResultId = new ResultIdIndexer(obj);

				// Sets each search field to empty or zero, in property order, through the same obj
				// call that field's setter uses. QBRequestId and QBXMLVersion are not touched. An
				// ibq31dt from any call skips the remaining calls and is ignored.
				obj.f(ibq31t.a(""));
				obj.h(0);
				obj.g(ibq31t.a(""));
				obj.g(0);
				obj.f(0);
				obj.m(ibq31t.a(""));
				obj.p(ibq31t.a(""));
				obj.e(ibq31t.a(""));
				obj.l(ibq31t.a(""));
				obj.h(ibq31t.a(""));
				obj.k(ibq31t.a(""));
				obj.d(ibq31t.a(""));
				obj.k(0);
				obj.ar(ibq31t.a(""));
				obj.ah(0);
				obj.i(0);
				obj.n(ibq31t.a(""));
				obj.q(ibq31t.a(""));
				obj.r(ibq31t.a(""));
				obj.s(ibq31t.a(""));
				obj.o(ibq31t.a(""));
				obj.j(ibq31t.a(""));
				obj.j(0);
				obj.b(0);
				obj.c(ibq31t.a(""));
				obj.i(ibq31t.a(""));
			} catch (ibq31dt) {
			}
			// Exactly one license path runs: an explicit init string, a request from this machine,
			// an ASP.NET request at run time, or else standard LicenseManager validation.
			if (initstring != null) {
				// The init string goes to ibq31dy.a together with typeof(Objsearch); lob stays
				// null on this path.
				ibq31dy.a(61, typeof(Objsearch), initstring);
			} else 	if (FromLocalHost()) 
			{
    	// localhost is OK
			} else if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime) {
				// web context: validate under a temporary license context, serialized across threads
				Monitor.Enter(typeof(System.ComponentModel.LicenseManager));
				try
				{
					// Saved so the finally block can restore the context that was current before
					// this constructor ran.
					LicenseContext oldContext = LicenseManager.CurrentContext;		
					try
					{
						// The replacement context must be installed before LockContext, because
						// LicenseManager refuses changes to CurrentContext while it is locked.
						LicenseManager.CurrentContext = new ibq31cy();
						System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
						// The returned License is discarded, so lob stays null on this path and
						// Dispose has nothing to release.
						System.ComponentModel.LicenseManager.Validate(typeof(Objsearch), this);
					}
					catch (System.Exception)
					{
						// A failed validation is not rethrown here. Instead ibq31dy.a receives a
						// zero state passed by reference.
						int licenseState = 0;
						ibq31dy.a(61, typeof(Objsearch), ref licenseState);
					}
					finally
					{
						// Unlocks before restoring, since setting CurrentContext while it is
						// locked throws. Both calls use licenseManagerLock as the key.
						System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.CurrentContext = oldContext;
					}
				}
				finally
				{
					// Releases the monitor taken on typeof(LicenseManager) even when restoring the
					// context throws.
					Monitor.Exit(typeof(System.ComponentModel.LicenseManager));
				}
			} else {
				// Throws LicenseException when no valid license is found, so construction fails.
				// On success the License is kept for Dispose.
				lob = System.ComponentModel.LicenseManager.Validate(typeof(Objsearch), this);
			}
		}

		/// <summary>
		/// Object cleanup.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			if (lob != null) {
				// Clearing the field after disposal means a repeated Dispose does not release the
				// license twice.
				lob.Dispose();
				lob = null;
			}
			// obj is disposed before base.Dispose, which removes a sited component from its
			// container.
			obj.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets or retrieves a configuration setting.
		/// </summary>
		public string Config(string configurationString)
		{
			try
			{	
				// Both the setting string and the reply are converted with ibq31t.a. An ibq31dt
				// from obj becomes IBizQBObjsearchException, like the other methods.
				return ibq31t.a(obj.av(ibq31t.a(configurationString)));
			} catch (ibq31dt e) {
				throw new IBizQBObjsearchException(e);
			}
		}
		/**
		 * Checks the status of a request by its Id.
		 */
		public string CheckRequestStatus(string requestId)
		{
			try
			{	
				// Returns obj's answer for the given Id, converted back to a string.
				return ibq31t.a(obj.an(ibq31t.a(requestId)));
			} catch (ibq31dt e) {
				throw new IBizQBObjsearchException(e);
			}
		}
		/**
		 * Opens a connection to QuickBooks.
		 */
		public void OpenQBConnection()
		{
			try
			{	
				obj.bo();
			} catch (ibq31dt e) {
				throw new IBizQBObjsearchException(e);
			}
		}
		/**
		 * Closes the established connection to QuickBooks.
		 */
		public void CloseQBConnection()
		{
			try
			{	
				obj.br();
			} catch (ibq31dt e) {
				throw new IBizQBObjsearchException(e);
			}
		}
		/**
		 * Resets the component to its initial state.
		 */
		public void Reset()
		{
			try
			{	
				obj.aq();
			} catch (ibq31dt e) {
				throw new IBizQBObjsearchException(e);
			}
		}
		/**
		 * Sends a query for records which match the search fields that have been set.
		 */
		public void Search()
		{
			try
			{	
				obj.ad();
			} catch (ibq31dt e) {
				throw new IBizQBObjsearchException(e);
			}
		}
		/// <summary>
		/// Sets a field in the Message object.
		/// </summary>
		/// <param name="fieldName">The name of the field to be set.</param>
		/// <param name="newValue">The new value of the field.</param>
		public void SetSpecialField(string fieldName, string newValue)
		{
			try
			{	
				// The two-string overload of obj.c, distinct from the single-string form used by
				// TransactionDateEnd and the int form used by ResultId.
				obj.c(ibq31t.a(fieldName), ibq31t.a(newValue));
			} catch (ibq31dt e) {
				throw new IBizQBObjsearchException(e);
			}
		}
		
		public delegate void OnErrorHandler(object sender, ObjsearchErrorEventArgs e);
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError;
		
		public delegate void OnStatusHandler(object sender, ObjsearchStatusEventArgs e);
		[Description("Shows the progress of the QuickBooks connection.")]
		public event OnStatusHandler OnStatus;

		public delegate void OnWarningHandler(object sender, ObjsearchWarningEventArgs e);
		[Description("Fired when a warning occurs.")]
		public event OnWarningHandler OnWarning;
		/* Event Processing Methods*/

		private void FireError(int errorCode, ibq31t description) {
		// The event args are built only when at least one handler is attached.
		if (OnError != null) {
			ObjsearchErrorEventArgs e = new ObjsearchErrorEventArgs();
			e._ErrorCode = errorCode;
			e._Description = ibq31t.a(description);
			try {
				// Exceptions thrown by subscribers are discarded, so a failing handler never
				// propagates back to the code that raised the event.
				OnError(this, e);
			} catch (System.Exception) {
			} 
		}
		}

		/// <summary>
		/// Explicit ibq31v implementation, reachable only through that interface. It raises
		/// OnStatus with the message converted by ibq31t.a.
		/// </summary>
		void ibq31v.a(ibq31t message) {
		if (OnStatus != null) {
			ObjsearchStatusEventArgs e = new ObjsearchStatusEventArgs();
			e._Message = ibq31t.a(message);
			try {
				OnStatus(this, e);
			} catch (System.Exception) {
			} 
		}
		}

		/// <summary>
		/// Overload of ibq31v.a that takes a code and a description. It raises OnWarning, the
		/// class's DefaultEvent, and like the others ignores handler exceptions.
		/// </summary>
		void ibq31v.a(int code, ibq31t description) {
		if (OnWarning != null) {
			ObjsearchWarningEventArgs e = new ObjsearchWarningEventArgs();
			e._Code = code;
			e._Description = ibq31t.a(description);
			try {
				OnWarning(this, e);
			} catch (System.Exception) {
			} 
		}
		}
	}
}
