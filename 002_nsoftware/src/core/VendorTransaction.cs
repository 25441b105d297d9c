using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal abstract class VendorTransaction : ExpenseTransaction
  {
    internal RefField vendorField;
    internal RefField apAccountField;
    public VendorTransaction(object owner) : base(owner)
    {
    }
    protected internal override void InitFields()
    {
      base.InitFields();
      vendorField = new RefField(this, JString.FromString(""), JString.FromString("Vendor"), JString.FromString("VendorRef"), 0, 1, 2);
      apAccountField = new RefField(this, JString.FromString(""), JString.FromString("APAccount"), JString.FromString("APAccountRef"), 1, 1, 2);
      txnDateField = new DateField(this, JString.FromString(""), JString.FromString("TransactionDate"), JString.FromString("TxnDate"), 0, 1, 2);
       apAccountField.SetMinVersion(JString.FromString("2.0"));
    }
    public JString GetVendorId()
    {
      JString result;
      result = vendorField.GetListId();
      return result;
    }
    public void SetVendorId(JString value)
    {
      vendorField.SetListId(value);
    }
    public JString GetVendorName()
    {
      JString result;
      result = vendorField.GetFullName();
      return result;
    }
    public void SetVendorName(JString value)
    {
      vendorField.SetFullName(value);
    }
  }
}
