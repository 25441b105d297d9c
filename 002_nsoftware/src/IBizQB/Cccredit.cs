/*
 * Cccredit is a designer-ready component that keeps all of its state in one engine object, obj,
 * and exposes that state as scalar properties, per-line indexers and action methods. The
 * constructor builds the engine, wraps it in twenty indexer objects that share it, seeds ten
 * engine fields with empty values or zero, and then runs a license step chosen by three things:
 * whether an init string was given, whether the call is inside a web request, and whether that
 * request is local. Setters and methods forward to the engine and rewrap ibq31dt as
 * IBizQBCccreditException. The ibq31v.a callbacks and the private error method turn engine
 * messages into the three public events.
 */
using nsoftware.core;
using nsoftware.core.j2cs;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System;

namespace nsoftware.IBizQB{
[DefaultEventAttribute("OnWarning")]
[LicenseProviderAttribute(typeof(CccreditExtraValues))]
public partial class Cccredit : System.ComponentModel.Component, ibq31d1
{
	// license granted by the license manager
	private System.ComponentModel.License license;
	/// <summary>
	/// Handler signatures for the three events; each raise builds a fresh args object whose fields
	/// are filled before any handler sees it.
	/// </summary>
	public delegate void OnErrorHandler(object sender, CccreditErrorEventArgs e);
	public delegate void OnStatusHandler(object sender, CccreditStatusEventArgs e);
	public delegate void OnWarningHandler(object sender, CccreditWarningEventArgs e);


	/**
	 *  Returns the Web HTTP Context if available.
	 */
	private object GetHttpContextBase() {
				// HttpContext.Current is null outside an ASP.NET request. Keeping the System.Web
				// reference in its own method means an exception raised while calling it,
				// including a failure to load System.Web, reaches the catch in GetHttpContext.
				System.Web.HttpContext c = System.Web.HttpContext.Current;
				return c;
			}

	/**
	 * Checks if running in a web context for a stricter license check
	 */
	private object GetHttpContext() {
		// Any exception becomes null, so callers cannot tell "no web request" from "lookup
		// failed"; both take the non-web paths below.
		try{ return GetHttpContextBase(); }
		catch{ return null; }
	}/**
	 * Checks if the user is actually local
	 */
	private bool FromLocalHostBase() {
		// Outside a web request this method returns false straight away, so the local-host
		// exemption only ever applies to web callers.
		object httpc = GetHttpContext();
		if (httpc != null){
			try{
				System.Web.HttpContext c = (System.Web.HttpContext) httpc;
				string myIP = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
				if (c.Request.UserHostAddress.Equals(myIP))
					return true;
				if (c.Request.UserHostAddress.StartsWith("127.0.0."))
					return true;
			}
			catch (System.Exception){}
		}
		// Reached when there is no context, when neither test matches, or when the try threw (a
		// DNS failure, an empty address list, or a null UserHostAddress).
		return false;
	}

	private bool FromLocalHost() {
		// A second catch around the whole check, so a failure anywhere in it counts as not local
		// and never escapes the constructor.
		try{ return FromLocalHostBase(); }
		catch{ //assume false on error
			} return false;
	}
	/// <summary>
	/// One static key for every instance; the same object must be passed to LockContext and
	/// UnlockContext, or the unlock is rejected.
	/// </summary>
	private static readonly Object licenseManagerLock = new Object();
	/// <summary>
	/// The three shorter constructors all chain into the container-and-initstr constructor, passing
	/// null for whatever they omit.
	/// </summary>
	public Cccredit()			: this((System.ComponentModel.IContainer)null) {
	}

	public Cccredit(System.ComponentModel.IContainer container)
			: this(container, (string)null) {
	}

	public Cccredit(string initstr) : this((System.ComponentModel.IContainer)null, initstr) {
	}

	// this constructor is required by designer support
	public Cccredit(System.ComponentModel.IContainer container, string initstr) {
		// license is only set on the non-web validation path at the end; every other path leaves
		// it null, and Dispose skips it then.
		license = null;
		// if the container is specified, add to it
		string lice = initstr; // initstr overrides design-time license
		// The component joins the container before the engine exists, so it stays registered even
		// if the engine setup below fails.
		if (container != null)
		{
			// Adds this to the container. Required for design time support.
			container.Add(this);
		}
		// All indexers receive the same engine, so a value written through one indexer lives in
		// the engine, not in the indexer object.
		try{ obj = new ibq31ct(this, this);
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

            // These ten calls use the same engine members as the setters of AccountName,
            // AccountId, PayeeName, PayeeId, Memo, QBResponseAggregate, QBConnectionString,
            // QBConnectionMode, RefNumber and TransactionDate, so they match those properties'
            // DefaultValue of "" or 0. An ibq31dt thrown anywhere from the engine construction to
            // here is swallowed, which skips the remaining steps in the block while the license
            // step still runs.
            obj.b(ibq31t.a(""));
            obj.c(ibq31t.a(""));
            obj.g(ibq31t.a(""));
            obj.d(ibq31t.a(""));
            obj.a(ibq31t.a(""));
            obj.ai(ibq31t.a(""));
            obj.ar(ibq31t.a(""));
            obj.ah(0);
            obj.f(ibq31t.a(""));
            obj.h(ibq31t.a(""));

		}catch (ibq31dt) { // ignore
		}
		// An init string takes priority: it goes to ibq31dy.a and no LicenseManager call is made.
		if (lice != null) // initstr overrides design-time license status
		{
			ibq31dy.a(34, typeof(Cccredit), lice);
		}
		else if (!FromLocalHost())
		{
			// For runtime use inside a web request from a remote client, validation runs under a
			// temporary license context; design-time use, or runtime use outside a web request,
			// falls to the plain Validate at the end.
			if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime){
				// CurrentContext is process-wide, so the swap, validate and restore run under one
				// lock to keep other threads from seeing the temporary context.
				lock(typeof(LicenseManager)) {
					var oldContext = LicenseManager.CurrentContext;
					try {
						// The previous context is saved first, so the finally block can put it
						// back whether Validate succeeds or throws.
						LicenseManager.CurrentContext = new ibq31cy();
						LicenseManager.LockContext(licenseManagerLock);
						// The returned license is discarded on this path, so the license field
						// stays null.
						LicenseManager.Validate(typeof(Cccredit), this);
					} catch (Exception) {
						// A failed validation does not throw out of the constructor here; instead
						// ibq31dy.a is called with a zero passed by reference.
						int myVal = 0;
						ibq31dy.a(34, typeof(Cccredit), ref myVal);
					} finally {
						// Unlock must come before the restore, because LicenseManager rejects
						// setting CurrentContext while it is locked.
						LicenseManager.UnlockContext(licenseManagerLock);
						LicenseManager.CurrentContext = oldContext;
					}
				}
			}
			else
			{
				// LicenseManager.Validate throws LicenseException when no valid license is found,
				// so on this path construction fails after the container registration and engine
				// setup have already run.
				license = LicenseManager.Validate(typeof(Cccredit), this);
			}
		}
	}

	/**
	 * Dispose
	 * Called by the managed environment or the developer to clean up all resources
	 * before the object is garbage collected.
	 *
	 */
	protected override void Dispose (bool disposing) {

		// The license is disposed only if the validation path at the end of the constructor set
		// it.
		if (license != null)
		{
			license.Dispose();
			license = null;
		}
		// The engine is disposed whatever the disposing flag is, and before base.Dispose, which
		// removes the component from its container.
		obj.Dispose();
		base.Dispose(disposing);
	}


	//************************************************************************
	// <summary>Returns the version of the software you're using.</summary>
	[EditorAttribute(typeof(AboutCccreditTypeEditor), typeof(UITypeEditor))]
	[ParenthesizePropertyName(true)]
	public String About {
		// The getter returns an empty string and the setter discards its value; the property is
		// there for the editor attribute shown in a property grid.
		get {
			string sVal;
			sVal =  "";

			return sVal;
		}
		set {
		}
	}


	// <summary>
	// Information about errors during data delivery.
	// </summary>
	[
	DescriptionAttribute("Information about errors during data delivery."),
	]
	public event OnErrorHandler OnError
	{
		// Each add and remove rebuilds the delegate chain under lock(this), so two threads
		// subscribing at once cannot drop a handler. OnStatus and OnWarning use the same pattern.
		add
		{
			lock(this)
			{
				onError= (OnErrorHandler)System.Delegate.Combine(onError, value);
			}
		}
		remove
		{
			lock(this)
			{
				onError= (OnErrorHandler)System.Delegate.Remove(onError, value);
			}
		}
	}

	// <summary>
	// Shows the progress of the QuickBooks connection.
	// </summary>
	[
	DescriptionAttribute("Shows the progress of the QuickBooks connection."),
	]
	public event OnStatusHandler OnStatus
	{
		add
		{
			lock(this)
			{
				onStatus= (OnStatusHandler)System.Delegate.Combine(onStatus, value);
			}
		}
		remove
		{
			lock(this)
			{
				onStatus= (OnStatusHandler)System.Delegate.Remove(onStatus, value);
			}
		}
	}

	// <summary>
	// Fired when a warning occurs.
	// </summary>
	[
	DescriptionAttribute("Fired when a warning occurs."),
	]
	public event OnWarningHandler OnWarning
	{
		add
		{
			lock(this)
			{
				onWarning= (OnWarningHandler)System.Delegate.Combine(onWarning, value);
			}
		}
		remove
		{
			lock(this)
			{
				onWarning= (OnWarningHandler)System.Delegate.Remove(onWarning, value);
			}
		}
	}

	/// <summary>
	/// Raises OnError. The engine's description goes through ibq31t.a before it is stored. Any
	/// exception from a handler is swallowed, and because a multicast call stops at the first
	/// throw, handlers after the throwing one are not called.
	/// </summary>
	private void __n24dbb62f44a9e0c0430257ca(int errorCode,  ibq31t description)
	{
		if (onError != null) {
			CccreditErrorEventArgs e = new CccreditErrorEventArgs();
			e._ErrorCode= errorCode;
			e._Description= ibq31t.a(description);
			try {
				onError(this, e);
			 } catch { // ignore
			 	}
		}
	}

	/// <summary>
	/// Status callback from the engine. No args object is created unless at least one handler is
	/// subscribed, and handler exceptions are swallowed as in the error method.
	/// </summary>
	void ibq31v.a(ibq31t message)
	{
		if (onStatus != null) {
			CccreditStatusEventArgs e = new CccreditStatusEventArgs();
			e._Message= ibq31t.a(message);
			try {
				onStatus(this, e);
			 } catch { // ignore
			 	}
		}
	}

	/// <summary>
	/// Warning callback; it shares the name a with the status callback and is told apart by its
	/// (int, ibq31t) signature.
	/// </summary>
	void ibq31v.a(int code,  ibq31t description)
	{
		if (onWarning != null) {
			CccreditWarningEventArgs e = new CccreditWarningEventArgs();
			e._Code= code;
			e._Description= ibq31t.a(description);
			try {
				onWarning(this, e);
			 } catch { // ignore
			 	}
		}
	}

	/// <summary>
	/// A null field means no subscribers, and the raise methods test for it before building any
	/// args.
	/// </summary>
	private OnErrorHandler onError;
	private OnStatusHandler onStatus;
	private OnWarningHandler onWarning;
	public partial class ExpenseAccountNameIndexer {
	/// <summary>
	/// The parameter is typed object and cast here, so passing anything but an ibq31ct fails when
	/// the indexer is constructed, not on first use. Every indexer below follows this pattern.
	/// </summary>
	internal ExpenseAccountNameIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	/// <summary>
	/// The index goes to the engine without any check here. Only ibq31dt is rewrapped as
	/// IBizQBCccreditException; any other exception passes through unchanged.
	/// </summary>
	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.c(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.d(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	/// <summary>
	/// Backing field for the public ExpenseAccountName property, whose setter can replace this
	/// shared wrapper, including with null.
	/// </summary>
	private ExpenseAccountNameIndexer _ExpenseAccountName;
	public partial class ExpenseAccountIdIndexer {
	internal ExpenseAccountIdIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.a(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.f(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ExpenseAccountIdIndexer _ExpenseAccountId;
	public partial class ExpenseAmountIndexer {
	internal ExpenseAmountIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	/// <summary>
	/// Integer-valued line property. The setter calls b(int, int), while ExpenseClassId calls
	/// b(int, ibq31t); overload resolution picks between them by the type of the value, so changing
	/// this value's type changes which engine member runs.
	/// </summary>
	public int this[int index]{
	 get {
					try{
		return obj.j(index) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.b(index, value);
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ExpenseAmountIndexer _ExpenseAmount;
	public partial class ExpenseClassNameIndexer {
	internal ExpenseClassNameIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.k(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.g(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ExpenseClassNameIndexer _ExpenseClassName;
	public partial class ExpenseClassIdIndexer {
	internal ExpenseClassIdIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.d(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.b(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ExpenseClassIdIndexer _ExpenseClassId;
	public partial class ExpenseCustomerNameIndexer {
	internal ExpenseCustomerNameIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.i(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.a(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ExpenseCustomerNameIndexer _ExpenseCustomerName;
	public partial class ExpenseCustomerIdIndexer {
	internal ExpenseCustomerIdIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.b(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.c(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ExpenseCustomerIdIndexer _ExpenseCustomerId;
	public partial class ExpenseMemoIndexer {
	internal ExpenseMemoIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.h(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.e(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ExpenseMemoIndexer _ExpenseMemo;
	public partial class ItemNameIndexer {
	internal ItemNameIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.w(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.r(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemNameIndexer _ItemName;
	public partial class ItemIdIndexer {
	internal ItemIdIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.u(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.j(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemIdIndexer _ItemId;
	public partial class ItemAmountIndexer {
	internal ItemAmountIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public int this[int index]{
	 get {
					try{
		return obj.ae(index) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		// f(int, int) here and f(int, ibq31t) in ExpenseAccountId are told apart only by the type
		// of the second argument.
		obj.f(index, value);
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemAmountIndexer _ItemAmount;
	public partial class ItemClassNameIndexer {
	internal ItemClassNameIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.x(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.i(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemClassNameIndexer _ItemClassName;
	public partial class ItemClassIdIndexer {
	internal ItemClassIdIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.q(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.l(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemClassIdIndexer _ItemClassId;
	public partial class ItemCostIndexer {
	internal ItemCostIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public int this[int index]{
	 get {
					try{
		return obj.aa(index) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		// The int value selects h(int, int), not the h(int, ibq31t) that ItemDescription uses.
		obj.h(index, value);
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemCostIndexer _ItemCost;
	public partial class ItemCustomerNameIndexer {
	internal ItemCustomerNameIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.ad(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.k(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemCustomerNameIndexer _ItemCustomerName;
	public partial class ItemCustomerIdIndexer {
	internal ItemCustomerIdIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.z(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.p(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemCustomerIdIndexer _ItemCustomerId;
	public partial class ItemDescriptionIndexer {
	internal ItemDescriptionIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.ag(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.h(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemDescriptionIndexer _ItemDescription;
	public partial class ItemGroupNameIndexer {
	internal ItemGroupNameIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		// ItemGroupName reads through m and writes through s, while ItemGroupId reads through s
		// and writes through m; keep that pairing when editing either indexer.
		return ibq31t.a(obj.m(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.s(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemGroupNameIndexer _ItemGroupName;
	public partial class ItemGroupIdIndexer {
	internal ItemGroupIdIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public String this[int index]{
	 get {
					try{
		return ibq31t.a(obj.s(index)) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		obj.m(index, ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemGroupIdIndexer _ItemGroupId;
	public partial class ItemQuantityIndexer {
	internal ItemQuantityIndexer(object obj) {
		this.obj = (ibq31ct)obj;
	}

	public int this[int index]{
	 get {
					try{
		return obj.af(index) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
			}
	 set{
					try{
		// The int value selects c(int, int), not the c(int, ibq31t) that ExpenseCustomerId uses.
		obj.c(index, value);
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}
	}
	private ItemQuantityIndexer _ItemQuantity;
	// <summary>
	// Reference to the bank or credit card company.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("Reference to the bank or credit card company."),
	]
	public String AccountName{
	 // The getter has no catch, so only setter failures are rewrapped; a read failure from the
	 // engine surfaces as whatever it threw.
	 get {
					return ibq31t.a(obj.e());
		}
	 set{
					try{
		obj.b(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}

	// <summary>
	// Reference to the bank or credit card company.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("Reference to the bank or credit card company."),
	]
	public String AccountId{
	 get {
					return ibq31t.a(obj.d());
		}
	 set{
					try{
		obj.c(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}

	// <summary>
	// Amount of transaction.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(0),
	DescriptionAttribute("Amount of transaction."),
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
	]
	public int Amount{
	 // Read-only, and hidden from designer serialization, so the form designer never writes code
	 // that assigns it.
	 get {
					return obj.q();
		}
	}


	/// <summary>
	/// Returns the wrapper made in the constructor; each indexer property below works the same way.
	/// </summary>
	public ExpenseAccountNameIndexer ExpenseAccountName{
	 get {
		return _ExpenseAccountName;
		}
	 set{
		_ExpenseAccountName = value;
		}
	}


	public ExpenseAccountIdIndexer ExpenseAccountId{
	 get {
		return _ExpenseAccountId;
		}
	 set{
		_ExpenseAccountId = value;
		}
	}


	public ExpenseAmountIndexer ExpenseAmount{
	 get {
		return _ExpenseAmount;
		}
	 set{
		_ExpenseAmount = value;
		}
	}


	public ExpenseClassNameIndexer ExpenseClassName{
	 get {
		return _ExpenseClassName;
		}
	 set{
		_ExpenseClassName = value;
		}
	}


	public ExpenseClassIdIndexer ExpenseClassId{
	 get {
		return _ExpenseClassId;
		}
	 set{
		_ExpenseClassId = value;
		}
	}

	// <summary>
	// Expense line property: Number of expenses.
	// </summary>
	[
	BrowsableAttribute(false),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(0),
	DescriptionAttribute("Expense line property: Number of expenses."),
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
	]
	public int ExpenseCount{
	 // Line count kept in the engine; the setter goes through l(int), and the Expense indexers use
	 // the same engine.
	 get {
					return obj.r();
		}
	 set{
					try{
		obj.l(value);
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}


	public ExpenseCustomerNameIndexer ExpenseCustomerName{
	 get {
		return _ExpenseCustomerName;
		}
	 set{
		_ExpenseCustomerName = value;
		}
	}


	public ExpenseCustomerIdIndexer ExpenseCustomerId{
	 get {
		return _ExpenseCustomerId;
		}
	 set{
		_ExpenseCustomerId = value;
		}
	}


	public ExpenseMemoIndexer ExpenseMemo{
	 get {
		return _ExpenseMemo;
		}
	 set{
		_ExpenseMemo = value;
		}
	}

	// <summary>
	// An alphanumerical identifier generated by the server.
	// </summary>
	[
	BrowsableAttribute(false),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("An alphanumerical identifier generated by the server."),
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
	]
	public String Id{
	 // Read-only; the constructor does not seed it.
	 get {
					return ibq31t.a(obj.s());
		}
	}

	// <summary>
	// Memo to appear on internal reports only.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("Memo to appear on internal reports only."),
	]
	public String Memo{
	 get {
					return ibq31t.a(obj.o());
		}
	 set{
					try{
		obj.g(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}

	// <summary>
	// Reference to entity from whom merchandise was purchased.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("Reference to entity from whom merchandise was purchased."),
	]
	public String PayeeName{
	 get {
					return ibq31t.a(obj.g());
		}
	 set{
					try{
		obj.d(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}

	// <summary>
	// Reference to entity from whom merchandise was purchased.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("Reference to entity from whom merchandise was purchased."),
	]
	public String PayeeId{
	 get {
					return ibq31t.a(obj.f());
		}
	 set{
					try{
		obj.a(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}

	// <summary>
	// The last XML response aggregate received from QuickBooks.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("The last XML response aggregate received from QuickBooks."),
	]
	public String QBResponseAggregate{
	 get {
					return ibq31t.a(obj.a8());
		}
	 set{
					try{
		obj.ai(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}

	// <summary>
	// An aggregate consisting of various QuickBooks connection properties.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("An aggregate consisting of various QuickBooks connection properties."),
	]
	public String QBConnectionString{
	 get {
					return ibq31t.a(obj.bp());
		}
	 set{
					try{
		obj.ar(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}

	// <summary>
	// The file currently open in QuickBooks.
	// </summary>
	[
	BrowsableAttribute(false),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("The file currently open in QuickBooks."),
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
	]
	public String QBOpenCompanyFile{
	 get {
					return ibq31t.a(obj.bd());
		}
	}

	// <summary>
	// The mode of connection to QuickBooks.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(0),
	DescriptionAttribute("The mode of connection to QuickBooks."),
	]
	public CccreditQBConnectionModes QBConnectionMode{
	 // The engine's int is cast to the enum without any check, so a number the enum does not
	 // define comes back as an undefined enum value rather than an error.
	 get {
					return (CccreditQBConnectionModes) obj.bh();
		}
	 set{
					try{
		obj.ah((int) value);
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}

	// <summary>
	// The Id of the next message to be sent to QuickBooks.
	// </summary>
	[
	BrowsableAttribute(false),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("The Id of the next message to be sent to QuickBooks."),
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
	]
	public String QBRequestId{
	 get {
					return ibq31t.a(obj.bg());
		}
	 set{
					try{
		obj.al(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}

	// <summary>
	// The version of QBXML used in the outgoing message.
	// </summary>
	[
	BrowsableAttribute(false),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute("1.1"),
	DescriptionAttribute("The version of QBXML used in the outgoing message."),
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
	]
	public String QBXMLVersion{
	 // The constructor does not seed this field, unlike the ten it does seed, so
	 // DefaultValue("1.1") only guides the designer's reset and serialization.
	 get {
					return ibq31t.a(obj.bm());
		}
	 set{
					try{
		obj.aa(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}

	// <summary>
	// Reference number for the transaction.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("Reference number for the transaction."),
	]
	public String RefNumber{
	 get {
					return ibq31t.a(obj.p());
		}
	 set{
					try{
		obj.f(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}


	public ItemNameIndexer ItemName{
	 get {
		return _ItemName;
		}
	 set{
		_ItemName = value;
		}
	}


	public ItemIdIndexer ItemId{
	 get {
		return _ItemId;
		}
	 set{
		_ItemId = value;
		}
	}


	public ItemAmountIndexer ItemAmount{
	 get {
		return _ItemAmount;
		}
	 set{
		_ItemAmount = value;
		}
	}


	public ItemClassNameIndexer ItemClassName{
	 get {
		return _ItemClassName;
		}
	 set{
		_ItemClassName = value;
		}
	}


	public ItemClassIdIndexer ItemClassId{
	 get {
		return _ItemClassId;
		}
	 set{
		_ItemClassId = value;
		}
	}


	public ItemCostIndexer ItemCost{
	 get {
		return _ItemCost;
		}
	 set{
		_ItemCost = value;
		}
	}

	// <summary>
	// Number of line items.
	// </summary>
	[
	BrowsableAttribute(false),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(0),
	DescriptionAttribute("Number of line items."),
	DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
	]
	public int ItemCount{
	 // Line count for the Item indexers; the setter goes through o(int).
	 get {
					return obj.ax();
		}
	 set{
					try{
		obj.o(value);
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}


	public ItemCustomerNameIndexer ItemCustomerName{
	 get {
		return _ItemCustomerName;
		}
	 set{
		_ItemCustomerName = value;
		}
	}


	public ItemCustomerIdIndexer ItemCustomerId{
	 get {
		return _ItemCustomerId;
		}
	 set{
		_ItemCustomerId = value;
		}
	}


	public ItemDescriptionIndexer ItemDescription{
	 get {
		return _ItemDescription;
		}
	 set{
		_ItemDescription = value;
		}
	}


	public ItemGroupNameIndexer ItemGroupName{
	 get {
		return _ItemGroupName;
		}
	 set{
		_ItemGroupName = value;
		}
	}


	public ItemGroupIdIndexer ItemGroupId{
	 get {
		return _ItemGroupId;
		}
	 set{
		_ItemGroupId = value;
		}
	}


	public ItemQuantityIndexer ItemQuantity{
	 get {
		return _ItemQuantity;
		}
	 set{
		_ItemQuantity = value;
		}
	}

	// <summary>
	// Date of transaction.
	// </summary>
	[
	BrowsableAttribute(true),
	CategoryAttribute("CCCredit"),
	DefaultValueAttribute(""),
	DescriptionAttribute("Date of transaction."),
	]
	public String TransactionDate{
	 // The date is handed to the engine as a string; no parsing or format check happens here.
	 get {
					return ibq31t.a(obj.t());
		}
	 set{
					try{
		obj.h(ibq31t.a(value));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
		}
	}




	/**
	 * Config allows you to set and retrieve advanced settings.
	**/
	 public String Config(String configurationString)  
	{
		// Each public method follows one pattern: strings go through ibq31t.a on the way in and
		// out, and only ibq31dt is rewrapped as IBizQBCccreditException.
		try{
		return ibq31t.a(obj.av(ibq31t.a(configurationString))) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	 public String GetSpecialField(String fieldName)  
	{
		try{
		return ibq31t.a(obj.ao(ibq31t.a(fieldName))) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	 public void  SetSpecialField(String fieldName, String newValue)  
	{
		try{
		// Calls c with two strings, while SetCustomField calls b with two strings; the two setters
		// use separate engine members.
		obj.c(ibq31t.a(fieldName), ibq31t.a(newValue));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	/**
	 * Add the cccredit with the values of other properties.
	**/
	 public void  Add()  
	{
		try{
		// Takes no arguments and works from what the properties and indexers hold at the time of
		// the call, so fill them in before calling; an(string) in CheckRequestStatus is a
		// different overload.
		obj.an();
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	/**
	 * Delete the cccredit.
	**/
	 public void  Delete()  
	{
		try{
		// Takes no id, so whatever the engine currently holds decides what is deleted.
		obj.a9();
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	/**
	 * Get the specified cccredit.
	**/
	 public void  Get(String id)  
	{
		try{
		// ae(ibq31t) here and ae(int) in ItemAmount are told apart only by argument type.
		obj.ae(ibq31t.a(id));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	/**
	 * Reset all the properties to their default values.
	**/
	 public void  Reset()  
	{
		try{
		// Resetting goes through the engine, not through the ten seed calls in the constructor.
		obj.bc();
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	 public void  OpenQBConnection()  
	{
		try{
		// Opening and closing go through separate engine members, bo and br.
		obj.bo();
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	 public void  CloseQBConnection()  
	{
		try{
		obj.br();
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	/**
	 * Import data in XML format.
	**/
	 public void  AXMImport(String XMLData)  
	{
		try{
		// ag(ibq31t) is the string overload; ag(int) serves the ItemDescription getter.
		obj.ag(ibq31t.a(XMLData));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	/**
	 * Export data in XML format.
	**/
	 public String AXMExport()  
	{
		try{
		// The export result goes through ibq31t.a before it is returned.
		return ibq31t.a(obj.at()) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	/**
	 * Export the current object model in the form of web export scripts. 
	**/
	 public void  WebExport()  
	{
		try{
		// Returns nothing; its output is not surfaced through this method.
		obj.a6();
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	/**
	 * Returns the status of the specified QuickBooks request.
	**/
	 public String CheckRequestStatus(String requestId)  
	{
		try{
		// The request id passes through as text, and the status comes back as text.
		return ibq31t.a(obj.an(ibq31t.a(requestId))) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	 public String GetCustomField(String fieldName)  
	{
		try{
		// af(ibq31t) here and af(int) in ItemQuantity are told apart only by argument type.
		return ibq31t.a(obj.af(ibq31t.a(fieldName))) ;
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	 public void  SetCustomField(String fieldName, String fieldValue)  
	{
		try{
		// Name and value both go through ibq31t.a before reaching b(ibq31t, ibq31t).
		obj.b(ibq31t.a(fieldName), ibq31t.a(fieldValue));
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}
	 public void  Cancel()  
	{
		try{
		// Like the other methods, Cancel only rewraps ibq31dt; any other exception from ay passes
		// through unchanged.
		obj.ay();
		}catch(ibq31dt e){
			throw new IBizQBCccreditException(e);
		}
	}

} // end of class Cccredit
} // end of namespace nsoftware.IBizQB
