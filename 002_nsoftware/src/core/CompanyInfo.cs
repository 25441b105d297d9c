using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal class ibq31c3 : ibq31c4
  {
    internal override ibq31t a()
    {
      ibq31t result;
      result = ibq31t.a("Company");
      return result;
    }
    internal override ibq31t ag()
    {
      ibq31t result;
      result = ibq31t.a("");
      return result;
    }
    internal override ibq31t ai()
    {
      ibq31t result;
      result = ibq31t.a("");
      return result;
    }
    internal override ibq31t ae()
    {
      ibq31t result;
      result = ibq31t.a("");
      return result;
    }
    internal override ibq31t af()
    {
      ibq31t result;
      result = ibq31t.a("");
      return result;
    }
    protected internal override void m()
    {
      ((ibq31c4)this).k = 15;
      ((ibq31c4)this).j = new ibq31b6[(int) (uint) ((ibq31c4)this).k];
      int index = 0;
      companyNameField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("CompanyName"), ibq31t.a("CompanyName"), 2, 2, 0);
       j[index++] = companyNameField;
      legalNameField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("LegalName"), ibq31t.a("LegalCompanyName"), 2, 2, 0);
       j[index++] = legalNameField;
      addressField = new ibq31bo(this, ibq31t.a(""), ibq31t.a("Address"), ibq31t.a("Address"), 2, 2, 0);
       j[index++] = addressField;
      legalAddressField = new ibq31bo(this, ibq31t.a(""), ibq31t.a("LegalAddress"), ibq31t.a("LegalAddress"), 2, 2, 0);
       j[index++] = legalAddressField;
      shipToAddressField = new ibq31bo(this, ibq31t.a(""), ibq31t.a("ShipToAddress"), ibq31t.a("CompanyAddressForCustomer"), 2, 2, 0);
       j[index++] = shipToAddressField;
      phoneField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Phone"), ibq31t.a("Phone"), 2, 2, 0);
       j[index++] = phoneField;
      faxField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Fax"), ibq31t.a("Fax"), 2, 2, 0);
       j[index++] = faxField;
      emailField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Email"), ibq31t.a("Email"), 2, 2, 0);
       j[index++] = emailField;
      websiteField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Website"), ibq31t.a("CompanyWebSite"), 2, 2, 0);
       j[index++] = websiteField;
      firstMonthFiscalField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("FirstMonthFiscal"), ibq31t.a("FirstMonthFiscalYear"), 2, 2, 0);
       j[index++] = firstMonthFiscalField;
      firstMonthTaxField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("FirstMonthTax"), ibq31t.a("FirstMonthIncomeTaxYear"), 2, 2, 0);
       j[index++] = firstMonthTaxField;
      companyTypeField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("CompanyType"), ibq31t.a("CompanyType"), 2, 2, 0);
       j[index++] = companyTypeField;
      einField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("EIN"), ibq31t.a("EIN"), 2, 2, 0);
       j[index++] = einField;
      ssnField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("SSN"), ibq31t.a("SSN"), 2, 2, 0);
       j[index++] = ssnField;
      taxFormField = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TaxForm"), ibq31t.a("TaxForm"), 2, 2, 0);
       j[index++] = taxFormField;
    }
    internal ibq31dn companyNameField = null;
    internal ibq31dn legalNameField = null;
    internal ibq31bo addressField = null;
    internal ibq31bo legalAddressField = null;
    internal ibq31bo shipToAddressField = null;
    internal ibq31dn phoneField = null;
    internal ibq31dn faxField = null;
    internal ibq31dn emailField = null;
    internal ibq31dn websiteField = null;
    internal ibq31dn firstMonthFiscalField = null;
    internal ibq31dn firstMonthTaxField = null;
    internal ibq31dn companyTypeField = null;
    internal ibq31dn einField = null;
    internal ibq31dn ssnField = null;
    internal ibq31dn taxFormField = null;
    public ibq31c3(object connection, object owner) : base(owner)
    {
      if (connection is ibq31cm)
      {
        kw = (ibq31cm)connection;
      }
      m();
    }
    public void t()
    {
      ibq31t request = ibq31t.a(ibq31t.a(be(), ibq31t.a("<CompanyQueryRq />")), bl());
      a(request, 3);
    }
    public ibq31t q()
    {
      ibq31t result;
      result = companyNameField.a();
      return result;
    }
    public ibq31t u()
    {
      ibq31t result;
      result = legalNameField.a();
      return result;
    }
    public ibq31t o()
    {
      ibq31t result;
      result = addressField.g();
      return result;
    }
    public ibq31t c()
    {
      ibq31t result;
      result = legalAddressField.g();
      return result;
    }
    public ibq31t e()
    {
      ibq31t result;
      result = shipToAddressField.g();
      return result;
    }
    public ibq31t k()
    {
      ibq31t result;
      result = phoneField.a();
      return result;
    }
    public ibq31t g()
    {
      ibq31t result;
      result = faxField.a();
      return result;
    }
    public ibq31t l()
    {
      ibq31t result;
      result = emailField.a();
      return result;
    }
    public ibq31t s()
    {
      ibq31t result;
      result = websiteField.a();
      return result;
    }
    public ibq31t f()
    {
      ibq31t result;
      result = firstMonthFiscalField.a();
      return result;
    }
    public ibq31t b()
    {
      ibq31t result;
      result = firstMonthTaxField.a();
      return result;
    }
    public ibq31t r()
    {
      ibq31t result;
      result = companyTypeField.a();
      return result;
    }
    public ibq31t d()
    {
      ibq31t result;
      result = einField.a();
      return result;
    }
    public ibq31t v()
    {
      ibq31t result;
      result = ssnField.a();
      return result;
    }
    public ibq31t p()
    {
      ibq31t result;
      result = taxFormField.a();
      return result;
    }
  }
}
