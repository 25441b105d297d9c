/*
 * A QuickBooks company-information component that delegates everything to an ibq31c3 held in obj.
 * Getters convert values read from obj with ibq31t.a, and setters and methods convert their
 * arguments the same way. Each setter and method rethrows ibq31dt as IBizQBCompanyException. The
 * constructor first gives obj its defaults and then runs a license check, which is skipped for an
 * init string or a local-host web request. The explicit ibq31v.a implementations and
 * __n24dbb62f44a9e0c0430257ca raise OnStatus, OnWarning and OnError, and discard any handler
 * exception.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web;
using System.Net;
using nsoftware.core;
using nsoftware.core.j2cs;
namespace nsoftware.IBizQB {
[DefaultEvent("OnWarning")]
[LicenseProvider(typeof(CompanyExtraValues))]
public class Company : Component, ibq31cm {
  /// <summary>
  /// This is the wrapped object that every property, method and Dispose works through.
  /// </summary>
  internal nsoftware.core.ibq31c3 obj;
  /// <summary>
  /// The three shorter constructors forward to the two-argument one and pass null for whatever they
  /// omit.
  /// </summary>
  public Company() : this(null, null) {
  }

  public Company(IContainer container) : this(container, null) {
  }

  public Company(string initstr) : this(null, initstr) {
  }

  /// <summary>
  /// Set only by the non-web validation branch. Dispose releases it and clears it.
  /// </summary>
  private License licenseInstance = null;

  /// <summary>
  /// The container registration and obj setup come before any license work, so each early return
  /// below still leaves a configured component.
  /// </summary>
  public Company(IContainer container, string initstr) {
    object runtimeLicense = initstr;
    if (container != null) {
      container.Add(this);
    }
    try {
      this.obj = new nsoftware.core.ibq31c3(this, this);
      // These start the response aggregate and connection string as empty and the connection mode
      // as 0. The QBResponseAggregate, QBConnectionString and QBConnectionMode setters write these
      // same members.
      this.obj.ai(ibq31t.a(""));
      this.obj.ar(ibq31t.a(""));
      this.obj.ah(0);
    }
    catch (ibq31dt) {
    }

    // A non-null init string goes to ibq31dy.a with selector 91, and the rest of the license check
    // is skipped.
    if (runtimeLicense != null) {
      ibq31dy.a(91, typeof(Company), (string)runtimeLicense);
      return;
    }

    // Web requests from this machine skip license validation entirely.
    if (FromLocalHost()) {
      return;
    }

    // For a runtime web request, validation runs under a temporary ibq31cy context while the
    // LicenseManager type is locked. The old context is saved and the new one is locked with
    // licenseManagerLock. The finally block unlocks it and restores the original, even when
    // Validate throws.
    if ((GetHttpContext() != null) && (System.ComponentModel.LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime)) {
      lock (typeof(System.ComponentModel.LicenseManager)) {
        LicenseContext currentContext = LicenseManager.CurrentContext;
        try {
          LicenseManager.CurrentContext = new ibq31cy();
          LicenseManager.LockContext(licenseManagerLock);
          LicenseManager.Validate(typeof(Company), this);
        }
        catch (Exception) {
          // A failed validation is not rethrown. ibq31dy.a is called with selector 91 and a zero
          // status instead.
          int status = 0;
          ibq31dy.a(91, typeof(Company), ref status);
        }
        finally {
          LicenseManager.UnlockContext(licenseManagerLock);
          LicenseManager.CurrentContext = currentContext;
        }
      }
    }
    else {
      // Outside a web request, or at design time, Validate runs under the current context through
      // CompanyExtraValues, which is named in the class attribute. The returned license is kept
      // for Dispose.
      licenseInstance = System.ComponentModel.LicenseManager.Validate(typeof(Company), this);
    }
  }

  /// <summary>
  /// Because this is reached only through GetHttpContext's try block, any exception raised while
  /// resolving HttpContext.Current becomes a null result.
  /// </summary>
  object GetHttpContextBase() {
    return HttpContext.Current;
  }

  /// <summary>
  /// Returns null outside a web request, or when reading the context throws.
  /// </summary>
  object GetHttpContext() {
    try {
      return this.GetHttpContextBase();
    }
    catch {
      return null;
    }
  }

  bool FromLocalHostBase() {
    object objContext = GetHttpContext();
    if (objContext != null) {
      try {
        HttpContext lContext = (HttpContext)objContext;
        String lHostAddress = Dns.Resolve(Dns.GetHostName()).AddressList[0].ToString();
        if (lContext.Request.UserHostAddress.Equals(lHostAddress))
          return true;
        if (lContext.Request.UserHostAddress.StartsWith("127.0.0."))
          return true;
      }
      catch (Exception) {
        return false;
      }
    }
    return false;
  }

  /// <summary>
  /// Uses the same split as GetHttpContext: any exception, including one raised while entering
  /// FromLocalHostBase, gives false.
  /// </summary>
  bool FromLocalHost() {
    try {
      return this.FromLocalHostBase();
    }
    catch {
    }

    return false;
  }

  /// <summary>
  /// The stored license is released first, then obj, then the base Component.
  /// </summary>
  protected override void Dispose(bool disposing) {
    if (this.licenseInstance != null) {
      this.licenseInstance.Dispose();
      this.licenseInstance = null;
    }
    this.obj.Dispose();
    base.Dispose(disposing);
  }

  [ParenthesizePropertyName(true)]
  [Editor(typeof(AboutCompanyTypeEditor), typeof(UITypeEditor))]
  public string About {
    get {
      String ret = "";
      return ret;
    }
    set {
    }
  }

  /// <summary>
  /// LockContext and UnlockContext must receive this same object. It is static, so all Company
  /// instances share one token.
  /// </summary>
  private static readonly Object licenseManagerLock = new Object();
  [Description("Information about errors during data delivery.")]
  public event OnErrorHandler OnError;

  public delegate void OnErrorHandler(object sender, CompanyErrorEventArgs e);
  /// <summary>
  /// Raises OnError with the code and the converted description. An exception thrown by a handler
  /// is swallowed and goes no further.
  /// </summary>
  void __n24dbb62f44a9e0c0430257ca(int errorCode, ibq31t description) {
    if (OnError != null) {
      CompanyErrorEventArgs e = new CompanyErrorEventArgs();
      e._ErrorCode = errorCode;
      e._Description = ibq31t.a(description);
      try {
        OnError(this, e);
      }
      catch (Exception) {}

    }
  }

  [Description("Shows the progress of the QuickBooks connection.")]
  public event OnStatusHandler OnStatus;

  public delegate void OnStatusHandler(object sender, CompanyStatusEventArgs e);
  /// <summary>
  /// This explicit ibq31v member raises OnStatus with the converted message and discards handler
  /// exceptions.
  /// </summary>
  void ibq31v.a(ibq31t message) {
    if (OnStatus != null) {
      CompanyStatusEventArgs e = new CompanyStatusEventArgs();
      e._Message = ibq31t.a(message);
      try {
        OnStatus(this, e);
      }
      catch (Exception) {}

    }
  }

  [Description("Fired when a warning occurs.")]
  public event OnWarningHandler OnWarning;

  public delegate void OnWarningHandler(object sender, CompanyWarningEventArgs e);
  /// <summary>
  /// This overload of the same explicit member, told apart by its int code, raises OnWarning.
  /// </summary>
  void ibq31v.a(int code, ibq31t description) {
    if (OnWarning != null) {
      CompanyWarningEventArgs e = new CompanyWarningEventArgs();
      e._Code = code;
      e._Description = ibq31t.a(description);
      try {
        OnWarning(this, e);
      }
      catch (Exception) {}

    }
  }

  /// <summary>
  /// This and the other read-only fields below are marked Hidden, so the designer writes no code
  /// for them. Each one only converts a value read from obj.
  /// </summary>
  [Category("Company")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(true)]
  [DefaultValue("")]
  [Description("Company address.")]
  public string Address {
    get {
      return ibq31t.a(this.obj.o());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Company name.")]
  public string CompanyName {
    get {
      return ibq31t.a(this.obj.q());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("The type of company.")]
  public string CompanyType {
    get {
      return ibq31t.a(this.obj.r());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("The EIN of the company.")]
  public string EIN {
    get {
      return ibq31t.a(this.obj.d());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Company email address.")]
  public string Email {
    get {
      return ibq31t.a(this.obj.l());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Company fax number.")]
  public string Fax {
    get {
      return ibq31t.a(this.obj.g());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("The first month in the company's fiscal year.")]
  public string FirstMonthFiscal {
    get {
      return ibq31t.a(this.obj.f());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("The first month in the company's tax year.")]
  public string FirstMonthTax {
    get {
      return ibq31t.a(this.obj.b());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Legal company address.")]
  public string LegalAddress {
    get {
      return ibq31t.a(this.obj.c());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Legal company name.")]
  public string LegalName {
    get {
      return ibq31t.a(this.obj.u());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Company phone number.")]
  public string Phone {
    get {
      return ibq31t.a(this.obj.k());
    }
  }

  /// <summary>
  /// Unlike the read-only fields, this has no Hidden attribute, so the designer may serialize it.
  /// </summary>
  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [Description("The last XML response aggregate received from QuickBooks.")]
  public string QBResponseAggregate {
    get {
      return ibq31t.a(this.obj.a8());
    }

    set {
      try {
        this.obj.ai(ibq31t.a(value));
      }
      catch (ibq31dt e) {
        throw new IBizQBCompanyException(e);
      }
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [Description("An aggregate consisting of various QuickBooks connection properties.")]
  public string QBConnectionString {
    get {
      return ibq31t.a(this.obj.bp());
    }

    set {
      try {
        this.obj.ar(ibq31t.a(value));
      }
      catch (ibq31dt e) {
        throw new IBizQBCompanyException(e);
      }
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("The file currently open in QuickBooks.")]
  public string QBOpenCompanyFile {
    get {
      return ibq31t.a(this.obj.bd());
    }
  }

  /// <summary>
  /// The getter casts obj's int directly to CompanyQBConnectionModes, so a number with no named
  /// member comes back as an unnamed enum value rather than an error.
  /// </summary>
  [Category("Company")]
  [DefaultValue(0)]
  [Browsable(true)]
  [Description("The mode of connection to QuickBooks.")]
  public CompanyQBConnectionModes QBConnectionMode {
    get {
      return (CompanyQBConnectionModes)this.obj.bh();
    }

    set {
      try {
        this.obj.ah((int)(value));
      }
      catch (ibq31dt e) {
        throw new IBizQBCompanyException(e);
      }
    }
  }

  [Category("Company")]
  [DefaultValue("")]
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("The Id of the next message to be sent to QuickBooks.")]
  public string QBRequestId {
    get {
      return ibq31t.a(this.obj.bg());
    }

    set {
      try {
        this.obj.al(ibq31t.a(value));
      }
      catch (ibq31dt e) {
        throw new IBizQBCompanyException(e);
      }
    }
  }

  [Category("Company")]
  [DefaultValue("1.1")]
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("The version of QBXML used in the outgoing message.")]
  public string QBXMLVersion {
    get {
      return ibq31t.a(this.obj.bm());
    }

    set {
      try {
        this.obj.aa(ibq31t.a(value));
      }
      catch (ibq31dt e) {
        throw new IBizQBCompanyException(e);
      }
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Company shipping address.")]
  public string ShipToAddress {
    get {
      return ibq31t.a(this.obj.e());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("The SSN of the company.")]
  public string SSN {
    get {
      return ibq31t.a(this.obj.v());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("The tax form used by the company.")]
  public string TaxForm {
    get {
      return ibq31t.a(this.obj.p());
    }
  }

  [DefaultValue("")]
  [Category("Company")]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Description("Company website URL.")]
  public string Website {
    get {
      return ibq31t.a(this.obj.s());
    }
  }

  /// <summary>
  /// Converts the configuration string, passes it to obj, and returns obj's converted reply.
  /// </summary>
  public string Config(string configurationString) {
    try {
      return ibq31t.a(this.obj.av(ibq31t.a(configurationString)));
    }
    catch (ibq31dt e) {
      throw new IBizQBCompanyException(e);
    }
  }

  /// <summary>
  /// Returns nothing itself. Like every member that calls obj, it turns an ibq31dt into
  /// IBizQBCompanyException.
  /// </summary>
  public void Get() {
    try {
      this.obj.t();
    }
    catch (ibq31dt e) {
      throw new IBizQBCompanyException(e);
    }
  }

  /// <summary>
  /// The field name is converted in and the value converted back out. Failures surface as
  /// IBizQBCompanyException.
  /// </summary>
  public string GetSpecialField(string fieldName) {
    try {
      return ibq31t.a(this.obj.ao(ibq31t.a(fieldName)));
    }
    catch (ibq31dt e) {
      throw new IBizQBCompanyException(e);
    }
  }

  /// <summary>
  /// Both the field name and the new value are converted before obj receives them.
  /// </summary>
  public void SetSpecialField(string fieldName, string newValue) {
    try {
      this.obj.c(ibq31t.a(fieldName), ibq31t.a(newValue));
    }
    catch (ibq31dt e) {
      throw new IBizQBCompanyException(e);
    }
  }
}
}
