/*
 * Address is a designer-visible component whose string properties (Aggregate, City, Country, Line1
 * to Line4, PostalCode, State) each read from and write to the single ibq31bo instance in obj.
 * Every setter and Config pass the value through ibq31t.a and rewrap any ibq31dt as
 * IBizQBAddressException. The constructor builds obj, writes an empty string through every setter
 * member, and then picks one license path: an init string, a request from this host, a web request
 * at runtime, or plain LicenseManager.Validate. AddressExtraValues is the LicenseProvider named by
 * the class attribute, and AboutAddressTypeEditor opens a dialog from the About property in the
 * designer.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


using System.Reflection;

namespace nsoftware.IBizQB{
  [LicenseProvider(typeof(AddressExtraValues))]
  [DefaultEvent("OnState")]
  public class Address : System.ComponentModel.Component, nsoftware.core.ibq31f {
    

    #region About 
    /// <summary>
    /// The getter always returns "" and the setter discards its value, so the property's only
    /// effect is the editor attribute, which gives the property grid an entry that opens
    /// AboutAddressTypeEditor.
    /// </summary>
    [EditorAttribute(typeof(AboutAddressTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [ParenthesizePropertyName(true)]
    public string  About {
      get{ return "";}
      set {}
    }
    #endregion

    /**
    * The entire address.
    *  
    */

    [Category("Address")]
    [DefaultValue("")]
    [Description("The entire address.")]
    [BrowsableAttribute(true)]
    public string  Aggregate {
      // Unlike the setter, the getter has no try block, so whatever obj.k() throws reaches the
      // caller unconverted.
      get{
          return nsoftware.core.j2cs.ibq31t.a(obj.k());
      }
      set{
        try {
          obj.f(nsoftware.core.j2cs.ibq31t.a(value));
        } catch (nsoftware.core.ibq31dt exc) {
          throw new IBizQBAddressException(exc); // just convert and rethrow
        }
      }
    }

    /**
    * The city.
    *  
    */

    [Description("The city.")]
    [DefaultValue("")]
    [Category("Address")]
    [BrowsableAttribute(true)]
    public string  City {
      get{
          return nsoftware.core.j2cs.ibq31t.a(obj.s());
      }
      set{
        try {
          obj.l(nsoftware.core.j2cs.ibq31t.a(value));
        } catch (nsoftware.core.ibq31dt exc) {
          throw new IBizQBAddressException(exc); // just convert and rethrow
        }
      }
    }

    /**
    * The country.
    *  
    */

    [Description("The country.")]
    [Category("Address")]
    [BrowsableAttribute(true)]
    [DefaultValue("")]
    public string  Country {
      get{
          return nsoftware.core.j2cs.ibq31t.a(obj.m());
      }
      set{
        try {
          obj.m(nsoftware.core.j2cs.ibq31t.a(value));
        } catch (nsoftware.core.ibq31dt exc) {
          throw new IBizQBAddressException(exc); // just convert and rethrow
        }
      }
    }

    /**
    * The first line of the address.
    *  
    */

    [Category("Address")]
    [BrowsableAttribute(true)]
    [Description("The first line of the address.")]
    [DefaultValue("")]
    public string  Line1 {
      get{
          return nsoftware.core.j2cs.ibq31t.a(obj.r());
      }
      set{
        try {
          obj.o(nsoftware.core.j2cs.ibq31t.a(value));
        } catch (nsoftware.core.ibq31dt exc) {
          throw new IBizQBAddressException(exc); // just convert and rethrow
        }
      }
    }

    /**
    * The second line of the address.
    *  
    */

    [Category("Address")]
    [Description("The second line of the address.")]
    [BrowsableAttribute(true)]
    [DefaultValue("")]
    public string  Line2 {
      get{
          return nsoftware.core.j2cs.ibq31t.a(obj.p());
      }
      set{
        try {
          obj.i(nsoftware.core.j2cs.ibq31t.a(value));
        } catch (nsoftware.core.ibq31dt exc) {
          throw new IBizQBAddressException(exc); // just convert and rethrow
        }
      }
    }

    /**
    * The third line of the address.
    *  
    */

    [Description("The third line of the address.")]
    [Category("Address")]
    [DefaultValue("")]
    [BrowsableAttribute(true)]
    public string  Line3 {
      get{
          return nsoftware.core.j2cs.ibq31t.a(obj.q());
      }
      set{
        try {
          obj.j(nsoftware.core.j2cs.ibq31t.a(value));
        } catch (nsoftware.core.ibq31dt exc) {
          throw new IBizQBAddressException(exc); // just convert and rethrow
        }
      }
    }

    /**
    * The fourth line of the address.
    *  
    */

    [Description("The fourth line of the address.")]
    [BrowsableAttribute(true)]
    [DefaultValue("")]
    [Category("Address")]
    public string  Line4 {
      get{
          return nsoftware.core.j2cs.ibq31t.a(obj.t());
      }
      set{
        try {
          obj.h(nsoftware.core.j2cs.ibq31t.a(value));
        } catch (nsoftware.core.ibq31dt exc) {
          throw new IBizQBAddressException(exc); // just convert and rethrow
        }
      }
    }

    /**
    * The postal code.
    *  
    */

    [BrowsableAttribute(true)]
    [DefaultValue("")]
    [Category("Address")]
    [Description("The postal code.")]
    public string  PostalCode {
      get{
          // obj.l() with no argument feeds PostalCode, while obj.l(value) writes City; getter and
          // setter members are paired per property, not by name, so check both lines when editing
          // one.
          return nsoftware.core.j2cs.ibq31t.a(obj.l());
      }
      set{
        try {
          obj.n(nsoftware.core.j2cs.ibq31t.a(value));
        } catch (nsoftware.core.ibq31dt exc) {
          throw new IBizQBAddressException(exc); // just convert and rethrow
        }
      }
    }

    /**
    * The state.
    *  
    */

    [DefaultValue("")]
    [Category("Address")]
    [Description("The state.")]
    [BrowsableAttribute(true)]
    public string  State {
      get{
          return nsoftware.core.j2cs.ibq31t.a(obj.n());
      }
      set{
        try {
          obj.g(nsoftware.core.j2cs.ibq31t.a(value));
        } catch (nsoftware.core.ibq31dt exc) {
          throw new IBizQBAddressException(exc); // just convert and rethrow
        }
      }
    }

    /// <summary>
    /// The result from obj.e is passed back through ibq31t.a, and a failure surfaces as
    /// IBizQBAddressException, as in the setters.
    /// </summary>
    public string Config(string configurationString){
      try {
        return nsoftware.core.j2cs.ibq31t.a(obj.e(nsoftware.core.j2cs.ibq31t.a(configurationString)));
      } catch (nsoftware.core.ibq31dt exc) {
        throw new IBizQBAddressException(exc); // just convert and rethrow
      }
    }

    /// <summary>
    /// Every property, Config and Dispose go through this one instance, which the constructor
    /// creates; being internal, it is also reachable from other types in the assembly.
    /// </summary>
    internal nsoftware.core.ibq31bo obj;


    #region Licensing
    private object GetHttpContextBase() {
      object context;
      context = System.Web.HttpContext.Current;

      return context;
    }

    /// <summary>
    /// Any exception while reading HttpContext.Current turns into null here, so callers treat it
    /// the same as having no web request.
    /// </summary>
    private object GetHttpContext(){
      try {
        return GetHttpContextBase();
      }
      catch{ return null; }
    }

    private bool FromLocalHostBase() {
      object context = GetHttpContext();

      if (context != null) {
        try {
          System.Web.HttpContext c = (System.Web.HttpContext)context;
          String myIP = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
          if (c.Request.UserHostAddress.Equals(myIP)) return true;
          if (c.Request.UserHostAddress.StartsWith("127.0.0.")) return true;
        }
        catch (Exception) { }
      }
      return false;
    }

    private bool FromLocalHost() {
      try {
        return FromLocalHostBase();
      }
      catch { }
      return false;
    }

    #region Design-time license helper methods
    /// <summary>
    /// The same object must go to LockContext and UnlockContext, because LicenseManager only
    /// unlocks for the object that locked it.
    /// </summary>
    private static readonly object licenseManagerLock = new object();
    #endregion
    #endregion


    public Address() : this(null,null){}

    #region Component Constructors

    public Address(System.ComponentModel.IContainer container) : this(container,null){}

    public Address(string initstr) : this(null,initstr) {}

    #endregion

    #region Component Constructor

    /// <summary>
    /// Holds the License returned by the final constructor branch; it stays null on the other
    /// paths, and Dispose releases it.
    /// </summary>
    private System.ComponentModel.License lob = null;

    /// <summary>
    /// The other three constructors chain here, passing null for whichever argument they lack.
    /// </summary>
    public Address( System.ComponentModel.IContainer container, string initstr){
      String sButtonMessage = initstr;

      if (container != null){
        // Registering with the container lets the container dispose this component along with its
        // other members.
        container.Add(this);
      }

      try {
        // If any step here throws ibq31dt, the remaining empty-string writes are skipped, and
        // construction still goes on to licensing.
        obj = new nsoftware.core.ibq31bo(this,this);
        obj.f(nsoftware.core.j2cs.ibq31t.a(""));
        obj.l(nsoftware.core.j2cs.ibq31t.a(""));
        obj.m(nsoftware.core.j2cs.ibq31t.a(""));
        obj.o(nsoftware.core.j2cs.ibq31t.a(""));
        obj.i(nsoftware.core.j2cs.ibq31t.a(""));
        obj.j(nsoftware.core.j2cs.ibq31t.a(""));
        obj.h(nsoftware.core.j2cs.ibq31t.a(""));
        obj.n(nsoftware.core.j2cs.ibq31t.a(""));
        obj.g(nsoftware.core.j2cs.ibq31t.a(""));
      } catch (nsoftware.core.ibq31dt) {
        //ignore if setting properties fails
      }

      //standard licensing
      if (sButtonMessage != null){
        // With an init string, ibq31dy.a receives it and LicenseManager is never consulted. A
        // request from this host skips validation entirely.
        nsoftware.core.ibq31dy.a(71, typeof(Address), sButtonMessage);
      }else if (FromLocalHost()){
        //do not validate
      }else if (GetHttpContext() != null && LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Runtime) {
        // Holding the lock on typeof(LicenseManager) keeps other threads from changing the license
        // context while it is swapped.
        lock (typeof(LicenseManager)) {
          LicenseContext oldContext = LicenseManager.CurrentContext;
          try {
            // The new context must be set before LockContext, because LicenseManager refuses to
            // change CurrentContext while it is locked. For the same reason, finally unlocks
            // before restoring the old context.
            LicenseManager.CurrentContext = new nsoftware.core.ibq31cy();
            LicenseManager.LockContext(licenseManagerLock);
            LicenseManager.Validate(typeof(Address),this);
          }catch (System.Exception){
            int ret = 0;
            // A failed validation is not rethrown; ibq31dy.a is called with a ref result instead.
            nsoftware.core.ibq31dy.a(71, typeof(Address), ref ret);
          }finally{
            LicenseManager.UnlockContext(licenseManagerLock);
            LicenseManager.CurrentContext = oldContext;
          }
        }
      }else{
        lob = LicenseManager.Validate(typeof(Address),this);
      }
    }
    #endregion


    #region Dispose

    /// <summary>
    /// The license is released first, then obj.j() runs, and only then does base Dispose run.
    /// </summary>
    protected override void Dispose( bool disposing ){
      if (lob != null) {
        lob.Dispose();
        lob = null;
      }
      obj.j();
      base.Dispose( disposing );
    }
    #endregion
  }

  #region LicenseProvider
  class AddressExtraValues : LicenseProvider {


      #region Overrides of LicenseProvider
      /// <summary>
      /// A null context returns null. At runtime, the saved key is used, or one is fetched from
      /// ibq31dy.a when there is no entry assembly. A found key is wrapped in an ibq31b3 and
      /// returned. Every other path tries to fetch a key, saves it into the context when one is
      /// found, and returns ibq31b3(null).
      /// </summary>
      public override License GetLicense(LicenseContext context, Type type, Object instance, bool allowExceptions)
      {
        int msgCode = 0;
        nsoftware.core.ibq31b3 license = null;

        if (context == null)
          return license;
      
        if (context.UsageMode == LicenseUsageMode.Runtime) {
          string key = context.GetSavedLicenseKey(type, null);
          if ((key == null)&&(Assembly.GetEntryAssembly() == null)){
            key = nsoftware.core.ibq31dy.a(71, type, ref msgCode);
          }
          if (key != null){
            // The key gets a trailing "\0" appended before it reaches ibq31t.a and ibq31b2.b.
            license = new nsoftware.core.ibq31b3(nsoftware.core.ibq31b2.b(nsoftware.core.j2cs.ibq31t.a(key+"\0")));
          }
          // This call happens even when no key was found, so it receives a null license in that
          // case.
          nsoftware.core.ibq31dy.a(71, type, license);
          //if the cached license is valid, return it
          if (license != null) {
            return license;
          }
        }

        if (license == null) {
          string key = null;
          try{
            key = nsoftware.core.ibq31dy.a(71, type, ref msgCode);
          }catch (System.Exception){ }

          if (key != null){
            context.SetSavedLicenseKey(type, key);
          }
        }

        return new nsoftware.core.ibq31b3(null);
      }
      #endregion
  }
  #endregion

  #region Editors
  public class AboutAddressTypeEditor : System.Drawing.Design.UITypeEditor {

    /// <summary>
    /// If the first lookup throws, the message stays null. A nonzero msgCode replaces the message
    /// with ibq31dy.a(msgCode) before the dialog shows it. The returned "" matches what the About
    /// getter yields.
    /// </summary>
    public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
    {
      int msgCode = 0;
      string sButtonMessage = null;

      
      try {
        sButtonMessage = nsoftware.core.ibq31dy.a(71, null, ref msgCode, ref sButtonMessage, false);
      }catch (System.Exception){ }

      
    
      if (msgCode != 0)
        sButtonMessage = nsoftware.core.ibq31dy.a(msgCode);

       
      new nsoftware.core.ibq31ax(sButtonMessage).ShowDialog();
      return "";
    }
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      // Modal makes the property grid show an ellipsis button. Without a context and instance, the
      // base style applies, and UITypeEditor's base returns None.
      if (context!=null && (context.Instance!=null)){
        return UITypeEditorEditStyle.Modal;
      }
      return base.GetEditStyle(context);
    }

  }
  #endregion

}
