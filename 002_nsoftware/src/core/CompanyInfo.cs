using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal class CompanyInfo : QBObject
  {
    internal override JString GetObjectName()
    {
      JString result;
      result = JString.FromString("Company");
      return result;
    }
    internal override JString GetAddRequestName()
    {
      JString result;
      result = JString.FromString("");
      return result;
    }
    internal override JString GetModRequestName()
    {
      JString result;
      result = JString.FromString("");
      return result;
    }
    internal override JString GetQueryRequestName()
    {
      JString result;
      result = JString.FromString("");
      return result;
    }
    internal override JString GetDeleteRequestName()
    {
      JString result;
      result = JString.FromString("");
      return result;
    }
    protected internal override void InitFields()
    {
      FieldCount = 15;
      Fields = new Field[(int) (uint) FieldCount];
      int index = 0;
      companyNameField = new StringField(this, JString.FromString(""), JString.FromString("CompanyName"), JString.FromString("CompanyName"), 2, 2, 0);
       Fields[index++] = companyNameField;
      legalNameField = new StringField(this, JString.FromString(""), JString.FromString("LegalName"), JString.FromString("LegalCompanyName"), 2, 2, 0);
       Fields[index++] = legalNameField;
      addressField = new AddressField(this, JString.FromString(""), JString.FromString("Address"), JString.FromString("Address"), 2, 2, 0);
       Fields[index++] = addressField;
      legalAddressField = new AddressField(this, JString.FromString(""), JString.FromString("LegalAddress"), JString.FromString("LegalAddress"), 2, 2, 0);
       Fields[index++] = legalAddressField;
      shipToAddressField = new AddressField(this, JString.FromString(""), JString.FromString("ShipToAddress"), JString.FromString("CompanyAddressForCustomer"), 2, 2, 0);
       Fields[index++] = shipToAddressField;
      phoneField = new StringField(this, JString.FromString(""), JString.FromString("Phone"), JString.FromString("Phone"), 2, 2, 0);
       Fields[index++] = phoneField;
      faxField = new StringField(this, JString.FromString(""), JString.FromString("Fax"), JString.FromString("Fax"), 2, 2, 0);
       Fields[index++] = faxField;
      emailField = new StringField(this, JString.FromString(""), JString.FromString("Email"), JString.FromString("Email"), 2, 2, 0);
       Fields[index++] = emailField;
      websiteField = new StringField(this, JString.FromString(""), JString.FromString("Website"), JString.FromString("CompanyWebSite"), 2, 2, 0);
       Fields[index++] = websiteField;
      firstMonthFiscalField = new StringField(this, JString.FromString(""), JString.FromString("FirstMonthFiscal"), JString.FromString("FirstMonthFiscalYear"), 2, 2, 0);
       Fields[index++] = firstMonthFiscalField;
      firstMonthTaxField = new StringField(this, JString.FromString(""), JString.FromString("FirstMonthTax"), JString.FromString("FirstMonthIncomeTaxYear"), 2, 2, 0);
       Fields[index++] = firstMonthTaxField;
      companyTypeField = new StringField(this, JString.FromString(""), JString.FromString("CompanyType"), JString.FromString("CompanyType"), 2, 2, 0);
       Fields[index++] = companyTypeField;
      einField = new StringField(this, JString.FromString(""), JString.FromString("EIN"), JString.FromString("EIN"), 2, 2, 0);
       Fields[index++] = einField;
      ssnField = new StringField(this, JString.FromString(""), JString.FromString("SSN"), JString.FromString("SSN"), 2, 2, 0);
       Fields[index++] = ssnField;
      taxFormField = new StringField(this, JString.FromString(""), JString.FromString("TaxForm"), JString.FromString("TaxForm"), 2, 2, 0);
       Fields[index++] = taxFormField;
    }
    internal StringField companyNameField = null;
    internal StringField legalNameField = null;
    internal AddressField addressField = null;
    internal AddressField legalAddressField = null;
    internal AddressField shipToAddressField = null;
    internal StringField phoneField = null;
    internal StringField faxField = null;
    internal StringField emailField = null;
    internal StringField websiteField = null;
    internal StringField firstMonthFiscalField = null;
    internal StringField firstMonthTaxField = null;
    internal StringField companyTypeField = null;
    internal StringField einField = null;
    internal StringField ssnField = null;
    internal StringField taxFormField = null;
    public CompanyInfo(object connection, object owner) : base(owner)
    {
      if (connection is QBConnection)
      {
        Connection = (QBConnection)connection;
      }
      InitFields();
    }
    public void Query()
    {
      JString request = JString.Concat(JString.Concat(GetRequestHeader(), JString.FromString("<CompanyQueryRq />")), GetRequestFooter());
      SendRequest(request, 3);
    }
    public JString GetCompanyName()
    {
      JString result;
      result = companyNameField.GetValue();
      return result;
    }
    public JString GetLegalName()
    {
      JString result;
      result = legalNameField.GetValue();
      return result;
    }
    public JString GetAddress()
    {
      JString result;
      result = addressField.GetValue();
      return result;
    }
    public JString GetLegalAddress()
    {
      JString result;
      result = legalAddressField.GetValue();
      return result;
    }
    public JString GetShipToAddress()
    {
      JString result;
      result = shipToAddressField.GetValue();
      return result;
    }
    public JString GetPhone()
    {
      JString result;
      result = phoneField.GetValue();
      return result;
    }
    public JString GetFax()
    {
      JString result;
      result = faxField.GetValue();
      return result;
    }
    public JString GetEmail()
    {
      JString result;
      result = emailField.GetValue();
      return result;
    }
    public JString GetWebsite()
    {
      JString result;
      result = websiteField.GetValue();
      return result;
    }
    public JString GetFirstMonthFiscal()
    {
      JString result;
      result = firstMonthFiscalField.GetValue();
      return result;
    }
    public JString GetFirstMonthTax()
    {
      JString result;
      result = firstMonthTaxField.GetValue();
      return result;
    }
    public JString GetCompanyType()
    {
      JString result;
      result = companyTypeField.GetValue();
      return result;
    }
    public JString GetEIN()
    {
      JString result;
      result = einField.GetValue();
      return result;
    }
    public JString GetSSN()
    {
      JString result;
      result = ssnField.GetValue();
      return result;
    }
    public JString GetTaxForm()
    {
      JString result;
      result = taxFormField.GetValue();
      return result;
    }
  }
}
