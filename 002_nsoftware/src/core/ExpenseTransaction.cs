using nsoftware.core.j2cs;

namespace nsoftware.core
{
  internal abstract class ExpenseTransaction : TransactionBase
  {
    internal StringField idField;
    internal StringField timeCreatedField;
    internal StringField timeModifiedField;
    internal StringField editSequenceField;
    internal DateField txnDateField;
    internal StringField memoField;
    internal StringField refNumberField;
    public ExpenseTransaction(object owner) : base(owner)
    {
    }
    protected internal override void InitFields()
    {
      idField = new StringField(this, JString.FromString(""), JString.FromString("Id"), JString.FromString(""), 2, 0, 0);
      timeCreatedField = new StringField(this, JString.FromString(""), JString.FromString("TimeCreated"), JString.FromString("TimeCreated"), 2, 2, 0);
      timeModifiedField = new StringField(this, JString.FromString(""), JString.FromString("TimeModified"), JString.FromString("TimeModified"), 2, 2, 0);
      editSequenceField = new StringField(this, JString.FromString(""), JString.FromString("EditSequence"), JString.FromString("EditSequence"), 2, 0, 0, 16);
      txnNumberField = new NumberField(this, 0, JString.FromString("TransactionNumber"), JString.FromString("TxnNumber"), 2, 2, 0);
      refNumberField = new StringField(this, JString.FromString(""), JString.FromString("RefNumber"), JString.FromString("RefNumber"), 1, 1, 2, 20);
      itemsField = new ItemLineList(this, JString.FromString("Items"), JString.FromString("Items Tag Undefined"), 1, 1, 2);
      expensesField = new ExpenseLineList(this, JString.FromString("Expenses"), JString.FromString("Expenses Tag Undefined"), 1, 1, 2);
      memoField = new StringField(this, JString.FromString(""), JString.FromString("Memo"), JString.FromString("Memo"), 1, 1, 2, 4095);
    }
    public JString GetId()
    {
      JString result;
      result = idField.GetValue();
      return result;
    }
    public JString GetTransactionDate()
    {
      JString result;
      result = txnDateField.GetValue();
      return result;
    }
    public void SetTransactionDate(JString value)
    {
      txnDateField.SetValue(value);
    }
    public JString GetMemo()
    {
      JString result;
      result = memoField.GetValue();
      return result;
    }
    public void SetMemo(JString value)
    {
      memoField.SetValue(value);
    }
    public JString GetRefNumber()
    {
      JString result;
      result = refNumberField.GetValue();
      return result;
    }
    public void SetRefNumber(JString value)
    {
      refNumberField.SetValue(value);
    }
    public int GetAmount()
    {
      int result;
      result = amountField.GetValue();
      return result;
    }
    public int GetExpenseCount()
    {
      int result;
      result = expensesField.GetCount();
      return result;
    }
    public void SetExpenseCount(int count)
    {
      expensesField.SetCount(count);
    }
    public void SetExpenseAccountId(int index, JString value)
    {
      expensesField.SetRefListId(index, JString.FromString("AccountRef"), value);
    }
    public JString GetExpenseAccountId(int index)
    {
      JString result;
      result = expensesField.GetRefListId(index, JString.FromString("AccountRef"));
      return result;
    }
    public void SetExpenseAmount(int index, int value)
    {
      expensesField.SetIntValue(index, JString.FromString("Amount"), value);
    }
    public int GetExpenseAmount(int index)
    {
      int result;
      result = expensesField.GetIntValue(index, JString.FromString("Amount"));
      return result;
    }
    public void SetExpenseMemo(int index, JString value)
    {
      expensesField.SetValue(index, JString.FromString("Memo"), value);
    }
    public JString GetExpenseMemo(int index)
    {
      JString result;
      result = expensesField.GetValue(index, JString.FromString("Memo"));
      return result;
    }
    public void SetExpenseCustomerId(int index, JString value)
    {
      expensesField.SetRefListId(index, JString.FromString("CustomerRef"), value);
    }
    public JString GetExpenseCustomerId(int index)
    {
      JString result;
      result = expensesField.GetRefListId(index, JString.FromString("CustomerRef"));
      return result;
    }
    public void SetExpenseClassId(int index, JString value)
    {
      expensesField.SetRefListId(index, JString.FromString("ClassRef"), value);
    }
    public JString GetExpenseClassId(int index)
    {
      JString result;
      result = expensesField.GetRefListId(index, JString.FromString("ClassRef"));
      return result;
    }
    public void SetExpenseAccountName(int index, JString value)
    {
      expensesField.SetRefFullName(index, JString.FromString("AccountRef"), value);
    }
    public JString GetExpenseAccountName(int index)
    {
      JString result;
      result = expensesField.GetRefFullName(index, JString.FromString("AccountRef"));
      return result;
    }
    public void SetExpenseCustomerName(int index, JString value)
    {
      expensesField.SetRefFullName(index, JString.FromString("CustomerRef"), value);
    }
    public JString GetExpenseCustomerName(int index)
    {
      JString result;
      result = expensesField.GetRefFullName(index, JString.FromString("CustomerRef"));
      return result;
    }
    public void SetExpenseClassName(int index, JString value)
    {
      expensesField.SetRefFullName(index, JString.FromString("ClassRef"), value);
    }
    public JString GetExpenseClassName(int index)
    {
      JString result;
      result = expensesField.GetRefFullName(index, JString.FromString("ClassRef"));
      return result;
    }
    internal override void SetListProperty(JString listName, JString propertyName, JString value, int index)
    {
      if (listName.EqualsIgnoreCase("Expenses"))
      {
        expensesField.SetProperty(index, propertyName, value);
      }
      else
      {
        base.SetListProperty(listName, propertyName, value, index);
      }
    }
    internal override JString GetListProperty(JString listName, JString propertyName, int index)
    {
      JString value;
      if (listName.EqualsIgnoreCase("Expenses"))
      {
        try
        {
          value = expensesField.GetProperty(index, propertyName);
        }
        catch (QBException)
        {
          value = expensesField.GetAlternateProperty(index, propertyName);
        }
      }
      else
      {
        value = base.GetListProperty(listName, propertyName, index);
      }
      return value;
    }
  }
}
