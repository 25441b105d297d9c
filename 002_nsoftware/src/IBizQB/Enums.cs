/*
 * Defines the integer choices of the components' enum properties, every member with an explicit
 * value, so reordering or adding members doesn't change what an existing integer means. Sixteen
 * components each get their own QBConnectionModes enum with the same four values, so a value moves
 * between two of them only by casting through int. Employee and Objsearch add their own enums for
 * employee type, gender, active and paid status, item type and query type.
 */
namespace nsoftware.IBizQB {
  // The enums of the component properties. Values are the engine's: QBConnectionMode 0 uses the
  // existing session (the default), 1 single-user, 2 multi-user, 3 don't care (see the
  // QBConnectionMode field of QBConnectionString). The other enums follow the choices the engine
  // registers; 0 is "none" where the engine starts with no choice.

  public enum BillQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum CcchargeQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum CccreditQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum CheckQBConnectionModes {
    /// <summary>
    /// Same value 0 as the other components' qbcmDefault under a different name, so code written
    /// against qbcmDefault must use this name for Check.
    /// </summary>
    qbcmDQBUseExistingSession = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum CompanyQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum CustomerQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum EmployeeQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum EstimateQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum InvoiceQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum JournalentryQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum ObjsearchQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum PurchaseorderQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum SalesorderQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum SalesreceiptQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum TimetrackingQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum VendorcreditQBConnectionModes {
    qbcmDefault = 0,
    qbcmSingleUser = 1,
    qbcmMultiUser = 2,
    qbcmDontCare = 3
  }

  public enum EmployeeEmployeeTypes {
    etNone = 0,
    etRegular = 1,
    etOfficer = 2,
    etStatutory = 3,
    etOwner = 4
  }

  public enum EmployeeGenders {
    gNone = 0,
    gMale = 1,
    gFemale = 2
  }

  public enum ObjsearchActiveStatus {
    /// <summary>
    /// asAll is 3, equal to asActiveOnly | asInactiveOnly by arithmetic only; the enum has no Flags
    /// attribute and each value is a separate choice.
    /// </summary>
    asNone = 0,
    asActiveOnly = 1,
    asInactiveOnly = 2,
    asAll = 3
  }

  // 1 adds no filter, like 0.
  public enum ObjsearchPaidStatus {
    psNone = 0,
    psAll = 1,
    psPaidOnly = 2,
    psNotPaidOnly = 3
  }

  public enum ObjsearchItemTypes {
    /// <summary>
    /// No "none" member here, so default(ObjsearchItemTypes), and any unset field of this type, is
    /// itItem.
    /// </summary>
    itItem = 0,
    itItemService = 1,
    itItemInventory = 2,
    itItemNonInventory = 3,
    itItemPayment = 4,
    itItemDiscount = 5,
    itItemSalesTax = 6,
    itItemSubtotal = 7,
    itItemOtherCharge = 8
  }

  public enum ObjsearchQueryTypes {
    /// <summary>
    /// Values run without gaps from 0 to 19; casting an int outside that range to this enum gives
    /// an unnamed value rather than throwing.
    /// </summary>
    qtNone = 0,
    qtVendor = 1,
    qtEmployee = 2,
    qtBill = 3,
    qtInvoice = 4,
    qtCreditMemo = 5,
    qtVendorCredit = 6,
    qtSalesReceipt = 7,
    qtPurchaseOrder = 8,
    qtCheck = 9,
    qtCreditCardCredit = 10,
    qtCreditCardCharge = 11,
    qtCustomer = 12,
    qtEstimate = 13,
    qtSalesOrder = 14,
    qtTimeTracking = 15,
    qtReceivePayment = 16,
    qtJournalEntry = 17,
    qtItem = 18,
    qtAccount = 19
  }
}
