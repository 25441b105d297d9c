using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal abstract class PayeeTransaction : ExpenseTransaction
  {
    internal RefField payeeField;
    internal RefField accountField;
    internal override int GetExpensesIndex()
    {
      int result;
      result = 11;
      return result;
    }
    internal override int GetItemsIndex()
    {
      int result;
      result = 12;
      return result;
    }
    protected internal override void InitFields()
    {
      Fields = new Field[13];
      FieldCount = 13;
      base.InitFields();
      payeeField = new RefField(this, JString.FromString(""), JString.FromString("Payee"), JString.FromString("PayeeEntityRef"), 0, 2, 2);
      accountField = new RefField(this, JString.FromString(""), JString.FromString("Account"), JString.FromString("AccountRef"), 0, 2, 2);
      txnDateField = new DateField(this, JString.FromString(""), JString.FromString("TransactionDate"), JString.FromString("TxnDate"), 0, 2, 2);
      amountField = new AmountField(this, 0, JString.FromString("Amount"), JString.FromString("Amount"), 2, 2, 0);
      Fields[0] = idField;
      Fields[4] = txnNumberField;
      Fields[6] = payeeField;
      Fields[5] = accountField;
      Fields[9] = refNumberField;
      Fields[7] = txnDateField;
      Fields[11] = expensesField;
      Fields[12] = itemsField;
      Fields[8] = amountField;
      Fields[10] = memoField;
      Fields[1] = timeCreatedField;
      Fields[2] = timeModifiedField;
      Fields[3] = editSequenceField;
    }
    public PayeeTransaction(object owner) : base(owner)
    {
      InitFields();
    }
    public JString GetPayeeId()
    {
      JString result;
      result = payeeField.GetListId();
      return result;
    }
    public void SetPayeeId(JString value)
    {
      payeeField.SetListId(value);
    }
    public JString GetPayeeName()
    {
      JString result;
      result = payeeField.GetFullName();
      return result;
    }
    public void SetPayeeName(JString value)
    {
      payeeField.SetFullName(value);
    }
    public JString GetAccountId()
    {
      JString result;
      result = accountField.GetListId();
      return result;
    }
    public void SetAccountId(JString value)
    {
      accountField.SetListId(value);
    }
    public JString GetAccountName()
    {
      JString result;
      result = accountField.GetFullName();
      return result;
    }
    public void SetAccountName(JString value)
    {
      accountField.SetFullName(value);
    }
  }
}
