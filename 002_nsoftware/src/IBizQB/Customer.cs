/*
 * Exposes a customer record for QuickBooks as a designer-friendly component that forwards every
 * property and method to one internal ibq31bd held in obj. Each string crosses that boundary
 * through the ibq31t.a conversions, and each ibq31dt thrown inside is rewrapped as
 * IBizQBCustomerException. The constructor builds obj, sets its fields, then runs a license check
 * whose path depends on an init string, a loopback caller or a web runtime context. Dispose
 * releases any stored license before obj. Status and warning callbacks arrive through explicit
 * ibq31v implementations and become public events whose handler exceptions are swallowed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

using nsoftware.core;

namespace nsoftware.IBizQB {
  /// <summary>
  /// DefaultEvent makes OnWarning the event a designer opens on double-click, and LicenseProvider
  /// is the attribute LicenseManager.Validate reads to find the provider type used in the
  /// constructor's license checks.
  /// </summary>
  [DefaultEvent("OnWarning")]
  [LicenseProvider(typeof(CustomerExtraValues))]
  public class Customer : System.ComponentModel.Component, nsoftware.core.ibq31b5 {
    /// <summary>
    /// Created in the constructor and disposed in Dispose; every member below dereferences it, so
    /// it must not be replaced or nulled while the component is in use.
    /// </summary>
    internal nsoftware.core.ibq31bd obj;

    /// <summary>
    /// HttpContext.Current is null when no ASP.NET request is running on the calling thread, so
    /// callers treat null as not running under a web request.
    /// </summary>
    private object GetHttpContextBase() {
      System.Object ctx;
      ctx = System.Web.HttpContext.Current;
      return ctx;
    }

    /// <summary>
    /// Any exception from reading the context, including one from loading System.Web, becomes null,
    /// so callers need only a null check.
    /// </summary>
    private object GetHttpContext() {
      try {
        return GetHttpContextBase();
      }
      catch {
        return null;
      }
    }

    /// <summary>
    /// Returns true only under a web request whose client address equals the server's first
    /// resolved address or begins with "127.0.0."; without a context, or on any exception, it
    /// returns false.
    /// </summary>
    private bool FromLocalHostBase() {
      System.Object ctx;
      ctx = GetHttpContext();
      if (ctx != null) {
        try {
          System.Web.HttpContext webCtx = (System.Web.HttpContext) ctx;
          // Only the first entry of the host's resolved address list is compared, so a server with
          // several addresses matches just one of them.
          string serverIP =
            System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();

          if (webCtx.Request.UserHostAddress.Equals(serverIP)) {
            return true;
          }
          else {
            if (webCtx.Request.UserHostAddress.StartsWith("127.0.0.")) {
              return true;
            }
          }
        }
        catch (System.Exception ex) {
        }
      }
      return false;
    }

    /// <summary>
    /// A second guard around FromLocalHostBase, so no exception from the check can escape into the
    /// constructor.
    /// </summary>
    private bool FromLocalHost() {
      try {
        return FromLocalHostBase();
      }
      catch {
        return false;
      }
    }
    /// <summary>
    /// Holds the license returned by LicenseManager.Validate in the non-web branch of the
    /// constructor; it stays null on every other path, and Dispose releases it once.
    /// </summary>
    private System.ComponentModel.License lob = null;
    /// <summary>
    /// Passed to LockContext and UnlockContext as the key, so only code holding this same object
    /// can unlock the license context swapped in during validation.
    /// </summary>
    private static readonly object licenseManagerLock = new object();

    /// <summary>
    /// The three shorter constructors all delegate to the two-argument form with null for whatever
    /// they omit.
    /// </summary>
    public Customer(): this(null, null) { }
    public Customer(System.ComponentModel.IContainer container): this(container, null) { }
    public Customer(string initstr): this(null, initstr) { }

    /// <summary>
    /// Order matters: obj is built and its fields set before licensing, so a failed check leaves a
    /// fully formed object that Dispose can still release.
    /// </summary>
    public Customer(System.ComponentModel.IContainer container, string initstr) {
      String Initstr;
      Initstr = initstr;
      // Registering with a container means the container disposes this component along with
      // itself.
      if (container != null) container.Add(this);
      try {
        // The component passes itself for both arguments, which gives obj a reference back to the
        // explicit ibq31v.a implementations at the bottom of the class.
        obj = new nsoftware.core.ibq31bd(this, this);
        // These calls go through the same obj members the property setters below use, for example
        // b for AccountNumber and e for AltContactName; QBRequestId (al) and QBXMLVersion (aa) are
        // not set here.
        obj.b(nsoftware.core.j2cs.ibq31t.a(""));
        obj.e(nsoftware.core.j2cs.ibq31t.a(""));
        obj.ac(nsoftware.core.j2cs.ibq31t.a(""));
        obj.p(nsoftware.core.j2cs.ibq31t.a(""));
        obj.h(nsoftware.core.j2cs.ibq31t.a(""));
        obj.i(nsoftware.core.j2cs.ibq31t.a(""));
        // The int overload of a is the CreditLimit setter, and 0 matches that property's
        // DefaultValue.
        obj.a(0);
        obj.y(nsoftware.core.j2cs.ibq31t.a(""));
        obj.j(nsoftware.core.j2cs.ibq31t.a(""));
        obj.a(nsoftware.core.j2cs.ibq31t.a(""));
        obj.q(nsoftware.core.j2cs.ibq31t.a(""));
        obj.u(nsoftware.core.j2cs.ibq31t.a(""));
        // The bool overload of a is the IsActive setter, and true matches that property's
        // DefaultValue.
        obj.a(true);
        obj.k(nsoftware.core.j2cs.ibq31t.a(""));
        obj.m(nsoftware.core.j2cs.ibq31t.a(""));
        obj.d(nsoftware.core.j2cs.ibq31t.a(""));
        obj.ai(nsoftware.core.j2cs.ibq31t.a(""));
        obj.ar(nsoftware.core.j2cs.ibq31t.a(""));
        // ah is the QBConnectionMode setter, and 0 matches that property's DefaultValue.
        obj.ah(0);
        obj.l(nsoftware.core.j2cs.ibq31t.a(""));
        obj.c(nsoftware.core.j2cs.ibq31t.a(""));
        obj.x(nsoftware.core.j2cs.ibq31t.a(""));
        obj.o(nsoftware.core.j2cs.ibq31t.a(""));
        obj.ab(nsoftware.core.j2cs.ibq31t.a(""));
        obj.f(nsoftware.core.j2cs.ibq31t.a(""));
        obj.n(nsoftware.core.j2cs.ibq31t.a(""));
        obj.w(nsoftware.core.j2cs.ibq31t.a(""));
        obj.r(nsoftware.core.j2cs.ibq31t.a(""));
        obj.g(nsoftware.core.j2cs.ibq31t.a(""));
      }
      catch (core.ibq31dt e) { }
      // A non-null init string, even an empty one, sends licensing to ibq31dy.a and returns
      // without consulting LicenseManager, so lob stays null.
      if (Initstr != null) {
        nsoftware.core.ibq31dy.a(36, typeof (nsoftware.IBizQB.Customer), Initstr);
        return;
      }
      // When the web caller's address is local, the constructor returns with no license check at
      // all.
      if (FromLocalHost()) return;
      // This branch runs only under a web request at runtime; design time and non-web runtime fall
      // to the else branch.
      if ((GetHttpContext() != null) &&
        (System.ComponentModel.LicenseManager.CurrentContext.UsageMode ==
        System.ComponentModel.LicenseUsageMode.Runtime)) {
        // Locking on the LicenseManager type serializes this context swap across every instance,
        // since CurrentContext is process-wide.
        lock(typeof(System.ComponentModel.LicenseManager)) {
        System.ComponentModel.LicenseContext savedLicenseContext =
          System.ComponentModel.LicenseManager.CurrentContext;
        try {
          // A custom ibq31cy context replaces the current one only for this Validate call, and the
          // finally block puts the saved one back.
          System.ComponentModel.LicenseManager.CurrentContext =
            new ibq31cy();
          // LockContext stops other code from changing CurrentContext until the matching
          // UnlockContext with the same key.
          System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
          // The returned license is discarded here, so unlike the else branch this path leaves lob
          // null.
          System.ComponentModel.LicenseManager.Validate(typeof (nsoftware.IBizQB.Customer), this);
        }
        catch (System.Exception e) {
          // Any validation failure is passed to ibq31dy.a along with failureMode by reference
          // instead of escaping the constructor.
          int failureMode = 0;
          ibq31dy.a(36, typeof (nsoftware.IBizQB.Customer),
           ref failureMode);
        }
        finally {
          // Unlock comes before restoring the saved context, because CurrentContext cannot be
          // reassigned while the context is locked.
          System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
          System.ComponentModel.LicenseManager.CurrentContext =
            savedLicenseContext;
        }
        }
      } else {
        // Validate throws LicenseException when no valid license is granted, so construction fails
        // here; on success the license is kept in lob for Dispose.
        lob = System.ComponentModel.LicenseManager.Validate(
                                   typeof (nsoftware.IBizQB.Customer), this);
      }}

    /// <summary>
    /// Releases lob at most once by nulling it, then disposes obj whatever the value of disposing,
    /// then lets Component finish.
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
    /// The editor attribute lets a property grid open AboutCustomerTypeEditor for this entry.
    /// </summary>
    [EditorAttribute(typeof(AboutCustomerTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [ParenthesizePropertyName(true)]

    public string About {
    // Always returns an empty string, built from a literal and not from obj.
    get {
      String retVal;
      
      retVal =  "";
      
      return retVal;
    }
    // Assignments are discarded, so writing About has no effect.
    set {
      
    }
    }
    
    [Description("Account number for this entity.")]
    [Category("Customer")]
    [DefaultValue("")]
    [Browsable(true)]
    public string AccountNumber {
      // Like most properties here, the getter reads one obj member (aa) and the setter writes a
      // different one (b); when changing a property, keep its getter and setter pair together.
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.aa());
      }
      set {
        // Only ibq31dt is rewrapped; any other exception from obj passes through unchanged.
        try {
          obj.b(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [DefaultValue("")]
    [Description("Alternate contact person for entity.")]
    [Category("Customer")]
    [Browsable(true)]
    public string AltContactName {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.b());
      }
      set {
        try {
          obj.e(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Description("Alternate phone number of entity.")]
    [DefaultValue("")]
    [Browsable(true)]
    [Category("Customer")]
    public string AltPhone {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.k());
      }
      set {
        try {
          obj.ac(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Category("Customer")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(true)]
    [DefaultValue(0)]
    [Description("Money owed by this Customer , including sub-customers.")]
    public int Balance {
      // Read-only and hidden from designer serialization, so its value comes only from obj and is
      // never written to designer code.
      get {
        return obj.t();
      }
    }
    [Browsable(true)]
    [Description("Billing address for customer.")]
    [Category("Customer")]
    [DefaultValue("")]
    public string BillingAddress {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.q());
      }
      set {
        try {
          obj.p(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [DefaultValue("")]
    [Description("Company name of customer or vendor.")]
    [Browsable(true)]
    [Category("Customer")]
    public string CompanyName {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.z());
      }
      set {
        try {
          obj.h(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }
    [Category("Customer")]
    [DefaultValue("")]
    [Browsable(true)]
    [Description("Contact person for a customer or vendor.")]
    public string ContactName {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.g());
      }
      set {
        try {
          obj.i(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Description("Credit limit for this entity.")]
    [Browsable(true)]
    [DefaultValue(0)]
    [Category("Customer")]
    public int CreditLimit {
      get {
        return obj.s();
      }
      set {
        try {
          // Overload resolution picks obj.a by argument type: int here, bool in IsActive and the
          // converted string in CustomerTypeName, so changing a value's type would send it to a
          // different member.
          obj.a(value);
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Description("Customer's name.")]
    [Category("Customer")]
    [Browsable(true)]
    [DefaultValue("")]
    public string CustomerName {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.ar());
      }
      set {
        try {
          obj.y(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Browsable(true)]
    [Description("Reference to type of customer.")]
    [DefaultValue("")]
    [Category("Customer")]
    public string CustomerTypeId {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.x());
      }
      set {
        try {
          obj.j(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Description("Reference to type of customer.")]
    [Browsable(true)]
    [DefaultValue("")]
    [Category("Customer")]
    public string CustomerTypeName {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.u());
      }
      set {
        try {
          // Shares the name a with the CreditLimit and IsActive setters, and the converted-string
          // argument is what selects this overload.
          obj.a(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }
    [Category("Customer")]
    [DefaultValue("")]
    [Browsable(true)]
    [Description("Email address of entity.")]
    public string Email {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.ah());
      }
      set {
        try {
          obj.q(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [DefaultValue("")]
    [Description("Fax number of entity.")]
    [Category("Customer")]
    [Browsable(true)]
    public string Fax {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.ac());
      }
      set {
        try {
          obj.u(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue("")]
    [Category("Customer")]
    [Browsable(false)]
    [Description("An alphanumerical identifier generated by the server.")]
    public string Id {
      get {
        // Read-only: Id has no setter, and the property is both unbrowsable and hidden from
        // serialization.
        return nsoftware.core.j2cs.ibq31t.a(obj.f());
      }
    }
    [Category("Customer")]
    [DefaultValue(true)]
    [Browsable(true)]
    [Description("Whether or not entity is active.")]
    public bool IsActive {
      get {
        return obj.ak();
      }
      set {
        try {
          obj.a(value);
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }
    [Category("Customer")]
    [DefaultValue("")]
    [Browsable(true)]
    [Description("Reference to parent Customer .")]
    public string ParentId {
      get {
        // The @ prefix lets the C# keyword as serve as a member name on obj.
        return nsoftware.core.j2cs.ibq31t.a(obj.@as());
      }
      set {
        try {
          obj.k(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Description("Reference to parent Customer .")]
    [Category("Customer")]
    [DefaultValue("")]
    [Browsable(true)]
    public string ParentName {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.aq());
      }
      set {
        try {
          obj.m(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Category("Customer")]
    [Description("Phone number of entity.")]
    [DefaultValue("")]
    [Browsable(true)]
    public string Phone {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.e());
      }
      set {
        try {
          obj.d(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }
    [Browsable(true)]
    [Category("Customer")]
    [Description("The last XML response aggregate received from QuickBooks.")]
    [DefaultValue("")]
    public string QBResponseAggregate {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.a8());
      }
      set {
        try {
          obj.ai(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Category("Customer")]
    [Description("An aggregate consisting of various QuickBooks connection properties.")]
    [Browsable(true)]
    [DefaultValue("")]
    public string QBConnectionString {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.bp());
      }
      set {
        try {
          obj.ar(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Browsable(false)]
    [Description("The file currently open in QuickBooks.")]
    [Category("Customer")]
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string QBOpenCompanyFile {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.bd());
      }
    }

    [DefaultValue(0)]
    [Description("The mode of connection to QuickBooks.")]
    [Category("Customer")]
    [Browsable(true)]
    public CustomerQBConnectionModes QBConnectionMode {
      get {
        // A plain enum cast never checks its value, so any int from obj.bh comes back as a
        // CustomerQBConnectionModes, defined member or not.
        return (CustomerQBConnectionModes) obj.bh();
      }
      set {
        try {
          // The enum is stored as its underlying int; the constructor's obj.ah(0) gives the value
          // 0.
          obj.ah((int) value);
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [DefaultValue("")]
    [Description("The Id of the next message to be sent to QuickBooks.")]
    [Browsable(false)]
    [Category("Customer")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string QBRequestId {
      // Unbrowsable and hidden from serialization, yet writable through obj.al.
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.bg());
      }
      set {
        try {
          obj.al(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    /// <summary>
    /// DefaultValue "1.1" only guides designer reset and serialization; the constructor never sets
    /// this field, so the runtime value comes from obj.
    /// </summary>
    [DefaultValue("1.1")]
    [Category("Customer")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("The version of QBXML used in the outgoing message.")]
    [Browsable(false)]
    public string QBXMLVersion {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.bm());
      }
      set {
        try {
          obj.aa(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }
    [Browsable(true)]
    [DefaultValue("")]
    [Description("Resale number.")]
    [Category("Customer")]
    public string ResaleNumber {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.ap());
      }
      set {
        try {
          obj.l(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [DefaultValue("")]
    [Browsable(true)]
    [Category("Customer")]
    [Description("Reference to (initials of) sales rep.")]
    public string SalesRepName {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.l());
      }
      set {
        try {
          obj.c(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Description("Reference to (initials of) sales rep.")]
    [Browsable(true)]
    [DefaultValue("")]
    [Category("Customer")]
    public string SalesRepId {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.r());
      }
      set {
        try {
          obj.x(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Description("Shipping address for customer.")]
    [Browsable(true)]
    [Category("Customer")]
    [DefaultValue("")]
    public string ShippingAddress {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.d());
      }
      set {
        try {
          obj.o(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [DefaultValue("")]
    [Description("Whether or not transactions with customer are taxable.")]
    [Browsable(true)]
    [Category("Customer")]
    public string TaxCodeId {
      get {
        // TaxCodeId reads and writes through the same name, ab: the getter calls the parameterless
        // overload and the setter calls the string one.
        return nsoftware.core.j2cs.ibq31t.a(obj.ab());
      }
      set {
        try {
          obj.ab(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }
    [Category("Customer")]
    [Description("Whether or not transactions with customer are taxable.")]
    [Browsable(true)]
    [DefaultValue("")]
    public string TaxCodeName {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.aj());
      }
      set {
        try {
          obj.f(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }
    [Browsable(true)]
    [DefaultValue("")]
    [Description("Reference to detailed taxation information.")]
    [Category("Customer")]
    public string TaxItemName {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.p());
      }
      set {
        try {
          obj.n(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }
    [Category("Customer")]
    [Browsable(true)]
    [Description("Reference to detailed taxation information.")]
    [DefaultValue("")]
    public string TaxItemId {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.c());
      }
      set {
        try {
          obj.w(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [Browsable(true)]
    [Description("Reference to terms of payment.")]
    [DefaultValue("")]
    [Category("Customer")]
    public string TermsName {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.v());
      }
      set {
        try {
          obj.r(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }

    [DefaultValue("")]
    [Browsable(true)]
    [Category("Customer")]
    [Description("Reference to terms of payment.")]
    public string TermsId {
      get {
        return nsoftware.core.j2cs.ibq31t.a(obj.o());
      }
      set {
        try {
          obj.g(nsoftware.core.j2cs.ibq31t.a(value));
        }
        catch (core.ibq31dt e) {
          throw new IBizQBCustomerException(e);
        }
      }
    }
    /// <summary>
    /// Passes the configuration string to obj.av and returns its converted result; ibq31dt is
    /// rewrapped as in the properties.
    /// </summary>
    public string Config(string configurationString) {
      try {
        return nsoftware.core.j2cs.ibq31t.a(obj.av(nsoftware.core.j2cs.ibq31t.a(configurationString)));
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    /// <summary>
    /// GetSpecialField and SetSpecialField use obj.ao(string) and obj.c(string, string); those
    /// names are shared with Update's ao() and with the SalesRepName and TaxItemId overloads of c.
    /// </summary>
    public string GetSpecialField(string fieldName) {
      try {
        return nsoftware.core.j2cs.ibq31t.a(obj.ao(nsoftware.core.j2cs.ibq31t.a(fieldName)));
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    public void SetSpecialField(string fieldName, string newValue) {
      try {
        obj.c(nsoftware.core.j2cs.ibq31t.a(fieldName), nsoftware.core.j2cs.ibq31t.a(newValue));
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    /// <summary>
    /// Add, Delete, Reset, the connection calls and Update take no arguments and forward straight
    /// to obj, so the record they act on is whatever the properties last set or a Get call loaded.
    /// </summary>
    public void Add() {
      try {
        obj.an();
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    public void Delete() {
      try {
        obj.a9();
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    /// <summary>
    /// The id is converted and handed to obj.ae; GetByName below does the same through obj.ad with
    /// a full name.
    /// </summary>
    public void Get(string id) {
      try {
        obj.ae(nsoftware.core.j2cs.ibq31t.a(id));
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    public void Reset() {
      try {
        obj.bc();
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    public void OpenQBConnection() {
      try {
        obj.bo();
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    public void CloseQBConnection() {
      try {
        obj.br();
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    /// <summary>
    /// AXMImport hands the XML text to obj.ag, and AXMExport returns obj.at's result converted back
    /// to a string.
    /// </summary>
    public void AXMImport(string XMLData) {
      try {
        obj.ag(nsoftware.core.j2cs.ibq31t.a(XMLData));
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    public string AXMExport() {
      try {
        return nsoftware.core.j2cs.ibq31t.a(obj.at());
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    public void WebExport() {
      try {
        obj.a6();
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    /// <summary>
    /// obj.an(string) is a different overload from the parameterless obj.an that Add calls.
    /// </summary>
    public string CheckRequestStatus(string requestId) {
      try {
        return nsoftware.core.j2cs.ibq31t.a(obj.an(nsoftware.core.j2cs.ibq31t.a(requestId)));
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    /// <summary>
    /// The custom-field pair uses obj.af and obj.b(string, string); the two-argument b is distinct
    /// from the AccountNumber setter b(string).
    /// </summary>
    public string GetCustomField(string fieldName) {
      try {
        return nsoftware.core.j2cs.ibq31t.a(obj.af(nsoftware.core.j2cs.ibq31t.a(fieldName)));
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    public void SetCustomField(string fieldName, string fieldValue) {
      try {
        obj.b(nsoftware.core.j2cs.ibq31t.a(fieldName), nsoftware.core.j2cs.ibq31t.a(fieldValue));
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    public void GetByName(string fullName) {
      try {
        obj.ad(nsoftware.core.j2cs.ibq31t.a(fullName));
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }
    public void Update() {
      try {
        obj.ao();
      }
      catch (nsoftware.core.ibq31dt e) {
        throw new IBizQBCustomerException(e);
      }
    }

    /// <summary>
    /// OnError, OnStatus and OnWarning follow one pattern: arguments are built only when a handler
    /// is attached, and any exception a handler throws is caught and dropped.
    /// </summary>
    public delegate void OnErrorHandler(object sender, CustomerErrorEventArgs e);
    [Description("Information about errors during data delivery.")]
    public event OnErrorHandler OnError;

    /// <summary>
    /// Copies the code and the converted description into CustomerErrorEventArgs through its
    /// internal fields before raising OnError.
    /// </summary>
    private void __n24dbb62f44a9e0c0430257ca(int errorCode, core.j2cs.ibq31t description) {
      if (OnError != null) {
        CustomerErrorEventArgs e = new CustomerErrorEventArgs();
        e._ErrorCode = errorCode;
        e._Description = nsoftware.core.j2cs.ibq31t.a(description);
        // Catching here keeps a failing subscriber from throwing back into whatever code raised
        // the error.
        try {
          OnError(this, e);
        }
        catch (Exception e2) {
        }
      }
    }
    public delegate void OnStatusHandler(object sender, CustomerStatusEventArgs e);
    [Description("Shows the progress of the QuickBooks connection.")]
    public event OnStatusHandler OnStatus;

    /// <summary>
    /// An explicit implementation of ibq31v.a that the class gets through ibq31b5; it is callable
    /// only through an ibq31v reference, such as the one obj received in the constructor.
    /// </summary>
    void nsoftware.core.ibq31v.a(core.j2cs.ibq31t message) {
      if (OnStatus != null) {
        CustomerStatusEventArgs e = new CustomerStatusEventArgs();
        e._Message = nsoftware.core.j2cs.ibq31t.a(message);
        try {
          OnStatus(this, e);
        }
        catch (Exception e2) {
        }
      }
    }

    public delegate void OnWarningHandler(object sender, CustomerWarningEventArgs e);
    [Description("Fired when a warning occurs.")]
    public event OnWarningHandler OnWarning;

    /// <summary>
    /// The int-and-message overload of ibq31v.a raises OnWarning; the parameter lists alone tell it
    /// apart from the status callback above.
    /// </summary>
    void nsoftware.core.ibq31v.a(int code, core.j2cs.ibq31t description) {
      if (OnWarning != null) {
        CustomerWarningEventArgs e = new CustomerWarningEventArgs();
        e._Code = code;
        e._Description = nsoftware.core.j2cs.ibq31t.a(description);
        try {
          OnWarning(this, e);
        }
        catch (Exception e2) {
        }
      }
    }
  }
}
