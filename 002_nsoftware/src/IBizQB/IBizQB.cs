/*
 * Wraps an internal ibq31bz object in the Employee component, which exposes employee fields,
 * QuickBooks connection settings, methods and events. Most property accessors and methods pass
 * strings through ibq31t.a to and from `obj` and rethrow ibq31dt as IBizQBEmployeeException. The
 * constructor first seeds `obj` with defaults and then checks the license. That check goes through
 * LicenseManager, which uses the EmployeeExtraValues provider, except when an init string is given
 * or the request comes from the local host. The About type editors show a dialog with text from
 * ibq31dy.a. The Customer and Estimate types here follow the same patterns with their own codes
 * and classes.
 */
namespace nsoftware.IBizQB {
  using System;
  using System.Drawing.Design;
  using System.Security;
  using System.Reflection;
  using System.Web;
  using System.Windows.Forms;
  using System.ComponentModel;
  using nsoftware.core;
  using nsoftware.core.j2cs;

  /// <summary>
  /// License provider that passes code 36 to ibq31dy.a; EmployeeExtraValues is the same code with
  /// 37.
  /// </summary>
  internal sealed class CustomerExtraValues : LicenseProvider {
    /// <summary>
    /// A null context returns null. Any non-null context returns a license object: either one built
    /// from a key at runtime, or new ibq31b3(null).
    /// </summary>
    public override License GetLicense(
      LicenseContext context,
      Type type,
      object instance,
      bool allowExceptions) {
      int errorCode = 0;
      ibq31b3 lob = null;
      if (context != null) {
        if (context.UsageMode == LicenseUsageMode.Runtime) {
          string key = context.GetSavedLicenseKey(type, null);
          // No saved key, and no managed entry assembly (Assembly.GetEntryAssembly returns null):
          // the key comes from ibq31dy.a instead.
          if (key == null && Assembly.GetEntryAssembly() == null)
            key = ibq31dy.a(36, type, ref errorCode);
          // The key gets a trailing NUL character before conversion. The converted result is
          // wrapped into the license object.
          if (key != null) lob = new ibq31b3(ibq31b2.b(ibq31t.a(key + "\0")));
          // Runs even when lob is null, so ibq31dy.a is told about both outcomes.
          ibq31dy.a(36, type, lob);
          if (lob != null) return lob;
        }
        // When runtime produced a license it was already returned, so lob is null here and this
        // block always runs. That covers design time and runtime without a key.
        if (lob == null) {
          string key = null;
          // An exception leaves key null, so nothing is saved and no error reaches the caller.
          try {
            key = ibq31dy.a(36, type, ref errorCode);
          } catch (Exception) {
          }
          // Stores the key in the context so a later GetSavedLicenseKey for this type can return
          // it.
          if (key != null) context.SetSavedLicenseKey(type, key);
        }
        // Reached at design time or runtime without a key; the license object wraps null.
        return new ibq31b3(null);
      }
      return lob;
    }
  }

  /// <summary>
  /// Provides license info in form "About Customer" in the form property with a special editor.
  /// </summary>
  public class AboutCustomerTypeEditor : UITypeEditor {
    /// <summary>
    /// Fetches text from ibq31dy.a with code 36. If errorCode came back nonzero, the text is
    /// replaced by the message for that code. The text is then shown modally in an ibq31ax dialog.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
      int errorCode = 0;
      string s = null;
      try {
        s = ibq31dy.a(36, null, ref errorCode, ref s, false);
      } catch (Exception) {
      }
      if (errorCode != 0)
        s = ibq31dy.a(errorCode);
      new ibq31ax(s).ShowDialog();
      // The empty string goes back to the property grid; the About setter ignores whatever it
      // receives.
      Object R = "";
      return R;
    }

    /// <summary>
    /// Modal puts an ellipsis button on the grid row, but only when a component instance is being
    /// edited. Otherwise the base style applies.
    /// </summary>
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
      if (context != null && context.Instance != null) 
        return UITypeEditorEditStyle.Modal;
      return base.GetEditStyle(context);
    }
  }

  /// <summary>
  /// Employee members use the internal constructor to turn an ibq31dt into this public type.
  /// </summary>
  public class IBizQBEmployeeException : IBizQBException {
    public IBizQBEmployeeException() : base() {}
    public IBizQBEmployeeException(string msg) : base(msg) {}
    public IBizQBEmployeeException(string msg, Exception e) : base(msg, e) {}
    internal IBizQBEmployeeException(ibq31dt e) : base(e) {}
  }

  /// <summary>
  /// Fields are internal, so only this assembly fills them and handlers can only read them.
  /// </summary>
  public class EmployeeErrorEventArgs : EventArgs {
    public int ErrorCode { get { return this._ErrorCode; } }
    public string Description { get { return this._Description; } }
    internal int _ErrorCode = 0;
    internal String _Description = null;
  }

  /// <summary>
  /// Carries one status message; it is filled in by the OnStatus raising method below.
  /// </summary>
  public class EmployeeStatusEventArgs : EventArgs {
    public string Message { get { return this._Message; } }
    internal String _Message = null;
  }

  /// <summary>
  /// Code and Description are filled in by the OnWarning raising method below.
  /// </summary>
  public class EmployeeWarningEventArgs : EventArgs {
    public int Code { get { return this._Code; } }
    public string Description { get { return this._Description; } }
    internal int _Code = 0;
    internal String _Description = null;
  }

  /// <summary>
  /// LicenseManager.Validate reads this attribute to pick EmployeeExtraValues as the provider. The
  /// designer opens OnWarning by default.
  /// </summary>
  [LicenseProviderAttribute(typeof(EmployeeExtraValues))]
  [DefaultEvent("OnWarning")]
  public class Employee : Component, ibq31ad {
    /// <summary>
    /// Backing object that holds every field and carries out every operation. It is created once in
    /// the constructor and disposed in Dispose.
    /// </summary>
    internal ibq31bz obj;

    /// <summary>
    /// All constructors chain to the two-argument constructor.
    /// </summary>
    public Employee() : this(null, null) {
    }

    public Employee(IContainer container) : this(container, null) {
    }

    public Employee(String initstr) : this(null, initstr) {
    }

    /// <summary>
    /// Order matters: register with the container, seed `obj`, then check the license. A license
    /// failure after seeding leaves `obj` already built.
    /// </summary>
    public Employee(IContainer container, String initstr) {
      String initOptions = initstr;
      if (container != null)
        container.Add(this);
      // Seeds each value to its DefaultValueAttribute through the same setters the properties use.
      // For example, b("") is AccountNumber, b(0) is EmployeeType, a(true) is IsActive and ah(0)
      // is QBConnectionMode. An ibq31dt during seeding is swallowed.
      try {
        this.obj = new ibq31bz(this, this);
        this.obj.b(ibq31t.a(""));
        this.obj.i(ibq31t.a(""));
        this.obj.d(ibq31t.a(""));
        this.obj.f(ibq31t.a(""));
        this.obj.a(ibq31t.a(""));
        this.obj.b(0);
        this.obj.a(0);
        this.obj.c(ibq31t.a(""));
        this.obj.a(true);
        this.obj.h(ibq31t.a(""));
        this.obj.ai(ibq31t.a(""));
        this.obj.ar(ibq31t.a(""));
        this.obj.ah(0);
        this.obj.e(ibq31t.a(""));
        this.obj.g(ibq31t.a(""));
      } catch(ibq31dt) {}
      // A supplied init string goes to ibq31dy.a with code 37 in place of LicenseManager
      // validation.
      if(initOptions != null)
        ibq31dy.a(37,typeof(Employee),initOptions);
      else if(!FromLocalHost()) {
        // Under a web request at runtime, the context is swapped for an ibq31cy while validating.
        // Validation failure goes to ibq31dy.a rather than propagating, and the returned license
        // is not kept in `lob`. Every other case stores the Validate result in `lob`.
        if(GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
          // Locking on typeof(LicenseManager) serializes constructions that swap the process-wide
          // CurrentContext.
          lock(typeof(LicenseManager)) {
            LicenseContext prev_context = LicenseManager.CurrentContext;
            try {
              LicenseManager.CurrentContext = new ibq31cy();
              // LockContext stops other code from replacing CurrentContext during Validate.
              // UnlockContext must receive the same object.
              LicenseManager.LockContext(licenseManagerLock);
              LicenseManager.Validate(typeof(Employee), this);
            }
            catch(Exception) {
              int errorCode = 0;
              ibq31dy.a(37,typeof(Employee),ref errorCode);
            }
            finally {
              // Unlock must come before restoring the context, because setting CurrentContext
              // while it is locked throws.
              LicenseManager.UnlockContext(licenseManagerLock);
              LicenseManager.CurrentContext = prev_context;
            }
          }
        }
        else
          this.lob = LicenseManager.Validate(typeof(Employee), this);
      }
    }

    /// <summary>
    /// Releases the license only if one was kept, then `obj`, then the base class. `obj` is
    /// disposed whether or not disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(this.lob != null) {
        lob.Dispose();
        lob = null;
      }
      obj.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// One static token shared by all instances, so lock and unlock always match.
    /// </summary>
    private static readonly Object licenseManagerLock = new Object();
    /// <summary>
    /// Set only on the non-web validation path; null otherwise.
    /// </summary>
    private System.ComponentModel.License lob = null;
    /// <summary>
    /// Exists only to host AboutEmployeeTypeEditor in the property grid. Get always returns "" and
    /// set discards the value.
    /// </summary>
    [ParenthesizePropertyNameAttribute(true)]
    [EditorAttribute(typeof(AboutEmployeeTypeEditor), typeof(UITypeEditor))]
    public string About {
      get { string retVal = ""; return retVal; }
      set { }
    }

    // Internal logic for the code associated with event OnError.
    private void __n24dbb62f44a9e0c0430257ca(int errorCode, ibq31t description) {
      // Raising returns silently when there are no subscribers. Exceptions from handlers are
      // swallowed, so a failing handler cannot interrupt the caller.
      if (this.OnError != null) {
        EmployeeErrorEventArgs e = new EmployeeErrorEventArgs();
        e._ErrorCode = errorCode;
        e._Description = ibq31t.a(description);
        try{OnError(this, e);}catch{}
      }
    }

    /// <summary>
    /// Information about errors during data delivery.
    /// </summary>
    public delegate void OnErrorHandler(object sender, EmployeeErrorEventArgs e);
    /// <summary>
    /// Handlers receive the code and converted description set just above.
    /// </summary>
    [DescriptionAttribute("Information about errors during data delivery.")]
    public event OnErrorHandler OnError;

    // Internal logic for the code associated with event OnStatus.
    void ibq31v.a(ibq31t message) {
      // Converts the ibq31t message to a string; handler exceptions are swallowed.
      if (this.OnStatus != null) {
        EmployeeStatusEventArgs e = new EmployeeStatusEventArgs();
        e._Message = ibq31t.a(message);
        try{OnStatus(this, e);}catch{}
      }
    }

    /// <summary>
    /// Shows the progress of the QuickBooks connection.
    /// </summary>
    public delegate void OnStatusHandler(object sender, EmployeeStatusEventArgs e);
    /// <summary>
    /// Raised by the ibq31v.a(ibq31t) implementation above.
    /// </summary>
    [DescriptionAttribute("Shows the progress of the QuickBooks connection.")]
    public event OnStatusHandler OnStatus;

    // Internal logic for the code associated with event OnWarning.
    void ibq31v.a(int code, ibq31t description) {
      // Same pattern as OnStatus, with a numeric code added.
      if (this.OnWarning != null) {
        EmployeeWarningEventArgs e = new EmployeeWarningEventArgs();
        e._Code = code;
        e._Description = ibq31t.a(description);
        try{OnWarning(this, e);}catch{}
      }
    }

    /// <summary>
    /// Fired when a warning occurs.
    /// </summary>
    public delegate void OnWarningHandler(object sender, EmployeeWarningEventArgs e);
    /// <summary>
    /// The designer's default event, per the class attribute.
    /// </summary>
    [DescriptionAttribute("Fired when a warning occurs.")]
    public event OnWarningHandler OnWarning;

    /// <summary>
    /// Account number for this entity.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Account number for this entity.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string AccountNumber {
      // Typical accessor pair: the getter reads obj.k and converts it without a try. The setter
      // writes obj.b and converts ibq31dt to IBizQBEmployeeException. Getter and setter use
      // different members, and each pair must stay matched to the constructor's seeding call.
      get {
        return ibq31t.a(this.obj.k());
      }
      set {
        try {
          this.obj.b(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// Address of employee.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Address of employee.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string Address {
      get {
        // Read from obj.g but written through obj.i, which the constructor also uses to seed
        // Address.
        return ibq31t.a(this.obj.g());
      }
      set {
        try {
          this.obj.i(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// Alternate phone number of entity.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Alternate phone number of entity.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string AltPhone {
      get {
        // Read from obj.e and written through obj.d; the seeding call is d("").
        return ibq31t.a(this.obj.e());
      }
      set {
        try {
          this.obj.d(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// Email address of entity.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Email address of entity.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string Email {
      get {
        // Email is the one string pair that uses the same member, obj.f, for both get and set.
        return ibq31t.a(this.obj.f());
      }
      set {
        try {
          this.obj.f(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// Employee's name.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Employee's name.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string EmployeeName {
      get {
        // Read from obj.b() with no argument; a string argument to obj.a sets this value.
        return ibq31t.a(this.obj.b());
      }
      set {
        try {
          this.obj.a(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// Type of employee.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Type of employee.")]
    [DefaultValueAttribute(0)]
    [BrowsableAttribute(true)]
    public EmployeeEmployeeTypes EmployeeType {
      // Casts the stored int straight to the enum with no range check, so an unlisted number comes
      // back as an unnamed enum value.
      get {
        return (EmployeeEmployeeTypes)this.obj.c();
      }
      set {
        try {
          this.obj.b((int)value);
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// Gender of Employee .
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Gender of Employee .")]
    [DefaultValueAttribute(0)]
    [BrowsableAttribute(true)]
    public EmployeeGenders Gender {
      // Same int-to-enum cast as EmployeeType; the setter goes through obj.a(int).
      get {
        return (EmployeeGenders)this.obj.l();
      }
      set {
        try {
          this.obj.a((int)value);
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// Date employee was hired.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Date employee was hired.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string HiredDate {
      get {
        // Read from obj.p and written through obj.c(string); the seeding call is c("").
        return ibq31t.a(this.obj.p());
      }
      set {
        try {
          this.obj.c(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// An alphanumerical identifier generated by the server.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("An alphanumerical identifier generated by the server.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Id {
      // Read-only, hidden from the grid and never serialized by the designer. Only `obj` sets it.
      get {
        return ibq31t.a(this.obj.d());
      }
    }

    /// <summary>
    /// Whether or not entity is active.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Whether or not entity is active.")]
    [DefaultValueAttribute(true)]
    [BrowsableAttribute(true)]
    public bool IsActive {
      // A bool passes through with no string conversion; the constructor seeds it to true.
      get {
        return this.obj.o();
      }
      set {
        try {
          this.obj.a(value);
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// Phone number of entity.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Phone number of entity.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string Phone {
      get {
        // Read from obj.r and written through obj.h(string); seeded to "".
        return ibq31t.a(this.obj.r());
      }
      set {
        try {
          this.obj.h(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// The last XML response aggregate received from QuickBooks.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("The last XML response aggregate received from QuickBooks.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string QBResponseAggregate {
      get {
        // Also writable, through obj.ai; the constructor seeds it to "".
        return ibq31t.a(this.obj.a8());
      }
      set {
        try {
          this.obj.ai(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// An aggregate consisting of various QuickBooks connection properties.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("An aggregate consisting of various QuickBooks connection properties.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string QBConnectionString {
      get {
        // Read from obj.bp and written through obj.ar; seeded to "".
        return ibq31t.a(this.obj.bp());
      }
      set {
        try {
          this.obj.ar(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// The file currently open in QuickBooks.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("The file currently open in QuickBooks.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string QBOpenCompanyFile {
      get {
        // Read-only and hidden; its value comes only from `obj`.
        return ibq31t.a(this.obj.bd());
      }
    }

    /// <summary>
    /// The mode of connection to QuickBooks.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("The mode of connection to QuickBooks.")]
    [DefaultValueAttribute(0)]
    [BrowsableAttribute(true)]
    public EmployeeQBConnectionModes QBConnectionMode {
      get {
        // Same unchecked int-to-enum cast; the constructor seeds 0 via ah.
        return (EmployeeQBConnectionModes)this.obj.bh();
      }
      set {
        try {
          this.obj.ah((int)value);
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// The Id of the next message to be sent to QuickBooks.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("The Id of the next message to be sent to QuickBooks.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string QBRequestId {
      get {
        // Not seeded by the constructor, so its first value is whatever `obj` starts with.
        return ibq31t.a(this.obj.bg());
      }
      set {
        try {
          this.obj.al(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// The version of QBXML used in the outgoing message.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("The version of QBXML used in the outgoing message.")]
    [DefaultValueAttribute("1.1")]
    [BrowsableAttribute(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string QBXMLVersion {
      get {
        // Not seeded by the constructor; "1.1" only drives the designer's reset and serialization.
        return ibq31t.a(this.obj.bm());
      }
      set {
        try {
          this.obj.aa(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// Date employee was released.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Date employee was released.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string ReleasedDate {
      get {
        // Read from obj.q and written through obj.e(string); seeded to "".
        return ibq31t.a(this.obj.q());
      }
      set {
        try {
          this.obj.e(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <summary>
    /// Social security number.
    /// </summary>
    [CategoryAttribute("Employee")]
    [DescriptionAttribute("Social security number.")]
    [DefaultValueAttribute("")]
    [BrowsableAttribute(true)]
    public string SSN {
      get {
        // Read from obj.s and written through obj.g(string); seeded to "".
        return ibq31t.a(this.obj.s());
      }
      set {
        try {
          this.obj.g(ibq31t.a(value));
        }
        catch(ibq31dt e) {
          throw new IBizQBEmployeeException(e);
        }
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the Config method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public string Config(string configurationString) {
      // Passes the whole configuration string to obj.av and returns its converted reply.
      try {
        return ibq31t.a(obj.av(ibq31t.a(configurationString)));
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the GetSpecialField method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public string GetSpecialField(string fieldName) {
      try {
        return ibq31t.a(obj.ao(ibq31t.a(fieldName)));
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the SetSpecialField method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public void SetSpecialField(string fieldName, string newValue) {
      try {
        // obj.c here takes two strings; the one-string obj.c sets HiredDate.
        obj.c(ibq31t.a(fieldName), ibq31t.a(newValue));
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the Add method of the Employee component.
    ///    </para>
    /// </devdoc>
    public void Add() {
      try {
        // obj.an() takes no argument; the one-string obj.an belongs to CheckRequestStatus.
        obj.an();
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the Delete method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public void Delete() {
      try {
        obj.a9();
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the Get method of the Employee component.
    ///    </para>
    /// </devdoc>
    public void Get(string id) {
      try {
        // The id goes through ibq31t.a before reaching obj.ae.
        obj.ae(ibq31t.a(id));
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the Reset method of the Employee component.
    ///    </para>
    /// </devdoc>
    public void Reset() {
      try {
        obj.bc();
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the OpenQBConnection method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public void OpenQBConnection() {
      try {
        obj.bo();
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the CloseQBConnection method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public void CloseQBConnection() {
      try {
        obj.br();
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the AXMImport method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public void AXMImport(string XMLData) {
      try {
        obj.ag(ibq31t.a(XMLData));
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the AXMExport method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public string AXMExport() {
      try {
        return ibq31t.a(obj.at());
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the WebExport method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public void WebExport() {
      try {
        obj.a6();
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the CheckRequestStatus method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public string CheckRequestStatus(string requestId) {
      try {
        // Same member name as Add's call, told apart only by the string argument.
        return ibq31t.a(obj.an(ibq31t.a(requestId)));
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the GetCustomField method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public string GetCustomField(string fieldName) {
      try {
        return ibq31t.a(obj.af(ibq31t.a(fieldName)));
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the SetCustomField method of the Employee
    ///      component.
    ///    </para>
    /// </devdoc>
    public void SetCustomField(string fieldName, string fieldValue) {
      try {
        // Two-string obj.b; the one-string and int overloads set AccountNumber and EmployeeType.
        obj.b(ibq31t.a(fieldName), ibq31t.a(fieldValue));
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the GetByName method of the Employee component.
    ///    </para>
    /// </devdoc>
    public void GetByName(string fullName) {
      try {
        obj.ad(ibq31t.a(fullName));
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    /// <devdoc>
    ///    <para>
    ///      Performs the Update method of the Employee component.
    ///    </para>
    /// </devdoc>
    public void Update() {
      try {
        // obj.ao() without arguments, unlike GetSpecialField's obj.ao(string).
        obj.ao();
      }
      catch(ibq31dt e) {
        throw new IBizQBEmployeeException(e);
      }
    }

    // Internal logic to obtain HttpContext.Current.
    private Object GetHttpContextBase() {
      // HttpContext.Current is null outside a web request.
      return HttpContext.Current;
    }

    /// <summary>
    /// Any exception raised while reading the context is turned into null, so callers only test for
    /// null.
    /// </summary>
    private Object GetHttpContext() {
      try { return GetHttpContextBase(); }
      catch { return null; }
    }

    // Internal logic to determine if current request is from local machine.
    private bool FromLocalHostBase() {
      // With no request context the answer is false. Otherwise the client address is compared with
      // the first address the host name resolves to.
      Object httpContext = GetHttpContext();
      if(httpContext != null) {
        try {
          HttpContext h = (HttpContext)httpContext;
          string hostAdd=System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
          if(h.Request.UserHostAddress.Equals(hostAdd)){return true;}
          if(h.Request.UserHostAddress.StartsWith("127.0.0.")){return true;}
        }
        catch(Exception) {}
      }
      return false;
    }

    private bool FromLocalHost() {
      // A second guard, so no exception can escape into the constructor.
      try { return FromLocalHostBase(); }
      catch { return false; }
    }
  }

  /// <summary>
  /// Same flow as CustomerExtraValues but with code 37; LicenseManager reaches it through the
  /// attribute on Employee.
  /// </summary>
  internal sealed class EmployeeExtraValues : LicenseProvider {
    public override License GetLicense(
      LicenseContext context,
      Type type,
      object instance,
      bool allowExceptions) {
      int errorCode = 0;
      ibq31b3 lob = null;
      if (context != null) {
        if (context.UsageMode == LicenseUsageMode.Runtime) {
          string key = context.GetSavedLicenseKey(type, null);
          if (key == null && Assembly.GetEntryAssembly() == null)
            key = ibq31dy.a(37, type, ref errorCode);
          if (key != null) lob = new ibq31b3(ibq31b2.b(ibq31t.a(key + "\0")));
          ibq31dy.a(37, type, lob);
          if (lob != null) return lob;
        }
        if (lob == null) {
          string key = null;
          try {
            key = ibq31dy.a(37, type, ref errorCode);
          } catch (Exception) {
          }
          if (key != null) context.SetSavedLicenseKey(type, key);
        }
        return new ibq31b3(null);
      }
      return lob;
    }
  }

  /// <summary>
  /// Provides license info in form "About Employee" in the form property with a special editor.
  /// </summary>
  public class AboutEmployeeTypeEditor : UITypeEditor {
    /// <summary>
    /// Same as the customer editor but asks ibq31dy.a with code 37.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
      int errorCode = 0;
      string s = null;
      try {
        s = ibq31dy.a(37, null, ref errorCode, ref s, false);
      } catch (Exception) {
      }
      if (errorCode != 0)
        s = ibq31dy.a(errorCode);
      new ibq31ax(s).ShowDialog();
      Object R = "";
      return R;
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
      if (context != null && context.Instance != null) 
        return UITypeEditorEditStyle.Modal;
      return base.GetEditStyle(context);
    }
  }

  /// <summary>
  /// Same four-constructor shape as IBizQBEmployeeException, including the internal ibq31dt
  /// constructor.
  /// </summary>
  public class IBizQBEstimateException : IBizQBException {
    public IBizQBEstimateException() : base() {}
    public IBizQBEstimateException(string msg) : base(msg) {}
    public IBizQBEstimateException(string msg, Exception e) : base(msg, e) {}
    internal IBizQBEstimateException(ibq31dt e) : base(e) {}
  }

  /// <summary>
  /// Same shape as EmployeeErrorEventArgs, filled only from this assembly.
  /// </summary>
  public class EstimateErrorEventArgs : EventArgs {
    public int ErrorCode { get { return this._ErrorCode; } }
    public string Description { get { return this._Description; } }
    internal int _ErrorCode = 0;
    internal String _Description = null;
  }

  /// <summary>
  /// One read-only status message, set through the internal field.
  /// </summary>
  public class EstimateStatusEventArgs : EventArgs {
    public string Message { get { return this._Message; } }
    internal String _Message = null;
  }

  /// <summary>
  /// Warning code and description, both set through internal fields.
  /// </summary>
  public class EstimateWarningEventArgs : EventArgs {
    public int Code { get { return this._Code; } }
    public string Description { get { return this._Description; } }
    internal int _Code = 0;
    internal String _Description = null;
  }
}
