/*
 * Exposes a designer-friendly component that holds the fields of one time tracking transaction and
 * hands every read, write and action to an internal engine object, obj. Each property getter
 * converts the engine's string type back to a .NET String. Each setter or method converts its
 * arguments, calls obj, and rethrows the engine's ibq31dt as IBizQBTimetrackingException. The
 * constructor builds obj, resets the settable fields to their defaults, then validates the
 * license, which may go through TimetrackingExtraValues via the LicenseProvider attribute. The
 * explicit ibq31v members turn incoming calls into the OnError, OnStatus and OnWarning events.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using nsoftware.core;
using nsoftware.core.j2cs;
using nsoftware.IBizQB;

namespace nsoftware.IBizQB
{
	/// <summary>
	///   The Timetracking component adds, deletes and retrieves time tracking transactions in QuickBooks.</summary>
	/// <remarks>
	///   Time tracking transactions are associated with an employee, a customer or customer job, a service item
	///   and a payroll wage item, and may be marked as billable.
	/// </remarks>
	[DefaultEvent("OnWarning")]
	[LicenseProvider(typeof(TimetrackingExtraValues))]
	public class Timetracking : Component, ibq31y {

		/// <summary>
		/// Holds every property value; it is created in the constructor and released in Dispose.
		/// </summary>
		internal ibq31eq obj;

		/// <summary>
		/// Kept apart from GetHttpContext so that any exception from reaching
		/// System.Web.HttpContext is caught by the caller's try. It returns null when no web
		/// request is in progress.
		/// </summary>
		private Object GetHttpContextBase(){
			return System.Web.HttpContext.Current;
		}
		
		private Object GetHttpContext(){
			try{
				return GetHttpContextBase();
			}catch{
				return null;
			}
		}
		private bool FromLocalHostBase(){
			Object httpContext = GetHttpContext();
			if(httpContext != null){
				try{
					System.Web.HttpContext hContext = (System.Web.HttpContext) httpContext;
					String ipAddress = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
					if(hContext.Request.UserHostAddress.Equals(ipAddress)){
						return true;
					}else if(hContext.Request.UserHostAddress.StartsWith("127.0.0.")){
						return true;
					}
				}catch(Exception){}
			}
			return false;
		}
		/// <summary>
		/// A second guard, so that a failure outside FromLocalHostBase's inner try still gives
		/// false and never escapes the constructor.
		/// </summary>
		private bool FromLocalHost(){
			try{
				return FromLocalHostBase();
			}catch{
				return false;
			}
		}

		/// <summary>
		/// All three convenience constructors funnel into the two-argument constructor, passing
		/// null for the missing container or license string.
		/// </summary>
		public Timetracking() : this(null, null){ }
		public Timetracking(IContainer container) : this(container, null)
		{
			
		}
		public Timetracking(String initstr) : this(null, initstr){ }
		/// <summary>
		/// Holds the license granted by LicenseManager.Validate in the plain runtime path. It stays
		/// null when a license string is given, when the caller is local, or in the web path.
		/// </summary>
		private System.ComponentModel.License lob = null;

		/// <summary>
		/// obj is built before any licensing step, because the local-host branch returns early and
		/// every property and method needs obj afterwards.
		/// </summary>
		public Timetracking(IContainer container, String initstr)
		{
		string licenseKey = initstr;
			if (container != null) {
				container.Add(this);
			}
			// Each call here is the same one a property setter uses, so this sets CustomerName,
			// CustomerId, Duration, EmployeeName, EmployeeId, IsBillable, Notes,
			// PayrollWageItemName, PayrollWageItemId, QBResponseAggregate, QBConnectionString,
			// QBConnectionMode, ServiceItemName, ServiceItemId and TransactionDate to empty, zero
			// or false. QBRequestId and QBXMLVersion are not touched. An ibq31dt thrown midway is
			// swallowed, which leaves the later defaults unset.
			try {
				obj = new ibq31eq(this, this);
				obj.j(ibq31t.a(""));
				obj.e(ibq31t.a(""));
				obj.a(0);
				obj.a(ibq31t.a(""));
				obj.h(ibq31t.a(""));
				obj.a(false);
				obj.f(ibq31t.a(""));
				obj.c(ibq31t.a(""));
				obj.d(ibq31t.a(""));
				obj.ai(ibq31t.a(""));
				obj.ar(ibq31t.a(""));
				obj.ah(0);
				obj.i(ibq31t.a(""));
				obj.b(ibq31t.a(""));
				obj.g(ibq31t.a(""));
			}
			catch (ibq31dt) { /* ignored */ }


			// A supplied string goes straight to ibq31dy.a with the same 68 that
			// TimetrackingExtraValues passes, and LicenseManager is not consulted.
			if (licenseKey != null) {
				ibq31dy.a(68, typeof(Timetracking), licenseKey);
			} else {

				if(FromLocalHost()){
					return;
				}
				// Under a web request at runtime, validation runs against a temporary ibq31cy
				// context. The lock on typeof(LicenseManager) serialises the swap across threads,
				// because CurrentContext is process-wide.
				if(GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime){
					lock(typeof(LicenseManager)){
						LicenseContext origContext = LicenseManager.CurrentContext;
						try {
							LicenseManager.CurrentContext = new ibq31cy();
							// LockContext with the static licenseManagerLock stops other code from
							// replacing the temporary context until UnlockContext runs in the
							// finally block.
							LicenseManager.LockContext(licenseManagerLock);
							LicenseManager.Validate(typeof(Timetracking), this); 
						} catch (Exception){
							// A failed validation here is not rethrown; ibq31dy.a is called
							// instead, and construction continues.
							int copies = 0;
							ibq31dy.a(68, typeof(Timetracking), ref copies);
						} finally {
							// Unlocking comes before restoring, because setting CurrentContext
							// while it is locked throws.
							LicenseManager.UnlockContext(licenseManagerLock);
							LicenseManager.CurrentContext = origContext;
						}
					}
				} else {
					// Outside a web request, or at design time, Validate consults
					// TimetrackingExtraValues and throws LicenseException if no license is
					// granted, so construction fails.
					lob = LicenseManager.Validate(typeof(Timetracking), this);
				}		
			}
		}

		/// <summary>
		/// Releases the license and obj before the base Component cleanup. lob is nulled so that a
		/// second call skips it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(lob != null) {
				lob.Dispose();
				lob = null;
			}
			obj.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		///  Shows information about this software product.</summary>
		[Editor(typeof(AboutTimetrackingTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ParenthesizePropertyName(true)]
		public String About {
			// Always empty. The property exists so the designer shows the About editor, and any
			// assigned value is discarded.
			get { return ""; }
			set {  }
		}

		public delegate void OnErrorHandler(Object sender, TimetrackingErrorEventArgs e);
		/// <summary>
		///   Information about errors during data delivery.</summary>
		[Description("Information about errors during data delivery.")]
		public event OnErrorHandler OnError {
			// Synchronized add and remove lock on this instance, so concurrent subscribers do not
			// lose each other's handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { errorHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { errorHandler -= value; }
		}
		private OnErrorHandler errorHandler;

		public delegate void OnStatusHandler(Object sender, TimetrackingStatusEventArgs e);
		/// <summary>
		///   Shows the progress of the QuickBooks connection.</summary>
		[Description("Shows the progress of the QuickBooks connection.")]
		public event OnStatusHandler OnStatus {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { statusHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { statusHandler -= value; }
		}
		private OnStatusHandler statusHandler;

		public delegate void OnWarningHandler(Object sender, TimetrackingWarningEventArgs e);
		/// <summary>
		///   Fired when a warning occurs.</summary>
		[Description("Fired when a warning occurs.")]
		public event OnWarningHandler OnWarning {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { warningHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { warningHandler -= value; }
		}
		private OnWarningHandler warningHandler;

		/// <summary>
		/// Raises OnError with the code and the converted description. Exceptions thrown by
		/// subscribers are swallowed, so they never reach the caller of this method. No event
		/// object is built when there are no subscribers.
		/// </summary>
		void __n24dbb62f44a9e0c0430257ca(int errorCode, ibq31t description) {
			if (errorHandler != null) {
				TimetrackingErrorEventArgs e = new TimetrackingErrorEventArgs();
				e._ErrorCode = errorCode;
				e._Description = ibq31t.a(description);
				try {
					errorHandler(this, e);
				} catch {}
			}
		}

		/// <summary>
		/// Single-argument ibq31v member: raises OnStatus with the converted message and swallows
		/// subscriber exceptions.
		/// </summary>
		void ibq31v.a(ibq31t message) {
			if (statusHandler != null) {
				TimetrackingStatusEventArgs e = new TimetrackingStatusEventArgs();
				e._Message = ibq31t.a(message);
				try {
					statusHandler(this, e);
				} catch {}
			}
		}

		/// <summary>
		/// The two-argument ibq31v overload raises OnWarning, mirroring the error path with Code
		/// instead of ErrorCode.
		/// </summary>
		void ibq31v.a(int code, ibq31t description) {
			if (warningHandler != null) {
				TimetrackingWarningEventArgs e = new TimetrackingWarningEventArgs();
				e._Code = code;
				e._Description = ibq31t.a(description);
				try {
					warningHandler(this, e);
				} catch {}
			}
		}

		[Description("A reference to the customer or customer job.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String CustomerName {
			// Getters convert the engine's string with ibq31t.a, and setters convert the other
			// way. Only ibq31dt is wrapped; any other exception passes through unchanged. The
			// remaining properties follow this pattern.
			get {
				return ibq31t.a(obj.t());
			}
			set {
				try {
					obj.j(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("A reference to the customer or customer job.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String CustomerId
		{
			get {
				return ibq31t.a(obj.q());
			}
			set {
				try {
					obj.e(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("The duration of time.")]
		[Category("TimeTracking")]
		[DefaultValue(0)]
		[Browsable(true)]
		public int Duration
		{
			get {
				// The engine's value is cast to int before it is returned.
				return (int) obj.s();
			}
			set {
				try {
					obj.a(value);
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("Reference to employee or subcontractor whose time is being tracked.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String EmployeeName {
			get {
				return ibq31t.a(obj.d());
			}
			set {
				try {
					obj.a(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("Reference to employee or subcontractor whose time is being tracked.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String EmployeeId
		{
			get {
				return ibq31t.a(obj.u());
			}
			set {
				try {
					obj.h(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		/// <summary>
		/// Read-only and hidden from both the property grid and designer serialization. With no
		/// setter, it changes only inside obj.
		/// </summary>
		[Description("An alphanumerical identifier generated by the server.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String Id
		{
			get {
				return ibq31t.a(obj.f());
			}
		}
      
		[Description("Whether or not this time is billable.")]
		[Category("TimeTracking")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool IsBillable
		{
			get {
				return obj.o();
			}
			set {
				try {
					obj.a(value);
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("Whether or not this time has been billed.")]
		[Category("TimeTracking")]
		[DefaultValue(false)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsBilled
		{
			get {
				return obj.r();
			}
		}
      
		[Description("Notes about this transaction.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String Notes {
			get {
				return ibq31t.a(obj.k());
			}
			set {
				try {
					obj.f(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("A payment scheme, such as 'Regular Pay'.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String PayrollWageItemName {
			get {
				return ibq31t.a(obj.p());
			}
			set {
				try {
					obj.c(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("A payment scheme, such as 'Regular Pay'.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String PayrollWageItemId
		{
			get {
				return ibq31t.a(obj.e());
			}
			set {
				try {
					obj.d(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("The last XML response aggregate received from QuickBooks.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String QBResponseAggregate {
			get {
				return ibq31t.a(obj.a8());
			}
			set {
				try {
					obj.ai(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("An aggregate consisting of various QuickBooks connection properties.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String QBConnectionString {
			get {
				return ibq31t.a(obj.bp());
			}
			set {
				try {
					obj.ar(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("The file currently open in QuickBooks.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String QBOpenCompanyFile
		{
			get {
				return ibq31t.a(obj.bd());
			}
		}
      
		[Description("The mode of connection to QuickBooks.")]
		[Category("TimeTracking")]
		[DefaultValue(0)]
		[Browsable(true)]
		public TimetrackingQBConnectionModes QBConnectionMode {
			get {
				// The engine's integer is cast without checking, so a number outside
				// TimetrackingQBConnectionModes still comes back as an undefined enum value. The
				// setter passes the enum's underlying int.
				return (TimetrackingQBConnectionModes) obj.bh();
			}
			set {
				try {
					obj.ah((int) value);
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("The Id of the next message to be sent to QuickBooks.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String QBRequestId {
			get {
				return ibq31t.a(obj.bg());
			}
			set {
				try {
					obj.al(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		/// <summary>
		/// DefaultValue "1.1" only guides the designer. The constructor does not write this
		/// property, so its starting value is whatever obj holds.
		/// </summary>
		[Description("The version of QBXML used in the outgoing message.")]
		[Category("TimeTracking")]
		[DefaultValue("1.1")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String QBXMLVersion {
			get {
				return ibq31t.a(obj.bm());
			}
			set {
				try {
					obj.aa(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("Reference to the type of work being performed.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String ServiceItemName {
			get {
				return ibq31t.a(obj.v());
			}
			set {
				try {
					obj.i(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("Reference to the type of work being performed.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String ServiceItemId {
			get {
				return ibq31t.a(obj.l());
			}
			set {
				try {
					obj.b(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
		[Description("Date of transaction.")]
		[Category("TimeTracking")]
		[DefaultValue("")]
		[Browsable(true)]
		public String TransactionDate {
			get {
				return ibq31t.a(obj.g());
			}
			set {
				try {
					obj.g(ibq31t.a(value));
				} catch (ibq31dt e) {
					throw new IBizQBTimetrackingException(e);
				}
    		}
		}
      
      
		///<summary>Sets or queries a configuration setting.</summary>
		public String Config(String configurationString)
		{
			// Takes one configuration string and returns the engine's reply converted back. What
			// the string means is decided by obj.
			try {
				  return ibq31t.a(obj.av(ibq31t.a(configurationString)));
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}

/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.GetSpecialField"]/*'/>
		public String GetSpecialField(String fieldName)
		{
			try {
				return ibq31t.a(obj.ao(ibq31t.a(fieldName)));
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}
		/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.SetSpecialField"]/*'/>
		public void SetSpecialField(String fieldName, String newValue)
		{
			try {
				// Two-argument overload of obj.c. The one-argument c is the PayrollWageItemName
				// setter, so the argument count selects which call runs.
				obj.c(ibq31t.a(fieldName), ibq31t.a(newValue));
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}

/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.Add"]/*'/>
		public void Add()
		{
			try {
				// Parameterless obj.an; CheckRequestStatus calls the one-string overload instead.
				obj.an();
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}

		/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.Delete"]/*'/>
		public void Delete()
		{
			try {
				obj.a9();
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}

		///<summary>Retrieves a specified timetracking from the QuickBooks account.</summary>
		/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.Get"]/*'/>
		public void Get(String id)
		{
			try {
				// The id is converted and passed on; Get itself returns nothing.
				obj.ae(ibq31t.a(id));
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}
		/// <summary>Resets the component.</summary>
		/// <remarks>
		///   Reset sets the component to its default state.
		/// </remarks>
		public void Reset()
		{
			try {
				// Unlike the constructor, this makes the single call obj.bc rather than writing
				// each property in turn.
				obj.bc();
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}
		///<summary>Connects to the QuickBooks server.</summary>
		/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.OpenQBConnection"]/*'/>
		public void OpenQBConnection()
		{
			try {
				obj.bo();
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}
		///<summary>Disconnects from the QuickBooks server.</summary>
		/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.CloseQBConnection"]/*'/>
		public void CloseQBConnection()
		{
			try {
				obj.br();
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}

/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.AXMImport"]/*'/>
		public void AXMImport(String XMLData)
		{
			try {
				obj.ag(ibq31t.a(XMLData));
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}

/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.AXMExport"]/*'/>
		public String AXMExport()
		{
			try {
				// The engine's result is converted back to a .NET String before it is returned.
				return ibq31t.a(obj.at());
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}


/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.WebExport"]/*'/>
		public void WebExport()
		{
			try {
				obj.a6();
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}

		/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.CheckRequestStatus"]/*'/>
		public String CheckRequestStatus(String requestId)
		{
			try {
				return ibq31t.a(obj.an(ibq31t.a(requestId)));
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}

		/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.GetCustomField"]/*'/>
		public String GetCustomField(String fieldName)
		{
			try {
				return ibq31t.a(obj.af(ibq31t.a(fieldName)));
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}

		/// <include file='addinstoolkit.dotnet.xml' path='remarks/*[@name="Timetracking.SetCustomField"]/*'/>
		public void SetCustomField(String fieldName, String fieldValue)
		{
			try {
				// Two-argument obj.b; the one-argument b is the ServiceItemId setter.
				obj.b(ibq31t.a(fieldName), ibq31t.a(fieldValue));
			}
			catch (ibq31dt e) {
				throw new IBizQBTimetrackingException(e);
			}
		}

		/// <summary>
		/// Static, so one lock object is shared by every Timetracking instance. LockContext and
		/// UnlockContext must receive this same object.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
	}
}
