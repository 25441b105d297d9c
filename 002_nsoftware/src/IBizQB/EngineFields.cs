/*
 * Declares, for nine components, one engine reference on the component and one on each of its
 * nested line-item indexer classes, each component with its own engine type and all its indexers
 * typed alike. The component's field is internal, so code anywhere in the assembly can reach it.
 * The indexer fields are private, and since an outer class can't read a nested class's private
 * members, only the indexer's own code can set or use its copy. No field has an initializer, so
 * each is null until assigned.
 */
namespace nsoftware.IBizQB {
  // The engine fields of the partial components and of their line-item indexers. Each component
  // creates its engine in its constructor and hands the same object to every indexer.

  public partial class Bill {
    /// <summary>
    /// Typed ibq31c7; the 20 Bill indexers below hold the same type, eight for expense lines and
    /// twelve for item lines. Changing this type means changing all 20 nested declarations with it,
    /// or the engine reference can no longer be stored in them.
    /// </summary>
    internal nsoftware.core.ibq31c7 obj;
    public partial class ExpenseAccountNameIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ExpenseAccountIdIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ExpenseAmountIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ExpenseClassNameIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ExpenseClassIdIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ExpenseCustomerNameIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ExpenseCustomerIdIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ExpenseMemoIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemNameIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemIdIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemAmountIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemClassNameIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemClassIdIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemCostIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemCustomerNameIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemCustomerIdIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemDescriptionIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemGroupNameIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemGroupIdIndexer { private nsoftware.core.ibq31c7 obj; }
    public partial class ItemQuantityIndexer { private nsoftware.core.ibq31c7 obj; }
  }

  public partial class Cccharge {
    /// <summary>
    /// Typed ibq31du. The nested names repeat Bill's 20 exactly, but as nested types
    /// Cccharge.ItemNameIndexer and Bill.ItemNameIndexer are distinct classes, each bound to its
    /// own engine type, so code copied between them must switch ibq31c7 to ibq31du.
    /// </summary>
    internal nsoftware.core.ibq31du obj;
    public partial class ExpenseAccountNameIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ExpenseAccountIdIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ExpenseAmountIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ExpenseClassNameIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ExpenseClassIdIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ExpenseCustomerNameIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ExpenseCustomerIdIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ExpenseMemoIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemNameIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemIdIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemAmountIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemClassNameIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemClassIdIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemCostIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemCustomerNameIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemCustomerIdIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemDescriptionIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemGroupNameIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemGroupIdIndexer { private nsoftware.core.ibq31du obj; }
    public partial class ItemQuantityIndexer { private nsoftware.core.ibq31du obj; }
  }

  public partial class Cccredit {
    /// <summary>
    /// Typed ibq31ct, with the same 20 indexer names as Bill and Cccharge. Because each nested
    /// class is partial, a second obj declaration for one of these indexers would clash with the
    /// one here and fail to compile, so new members of an indexer use this field.
    /// </summary>
    internal nsoftware.core.ibq31ct obj;
    public partial class ExpenseAccountNameIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ExpenseAccountIdIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ExpenseAmountIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ExpenseClassNameIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ExpenseClassIdIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ExpenseCustomerNameIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ExpenseCustomerIdIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ExpenseMemoIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemNameIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemIdIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemAmountIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemClassNameIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemClassIdIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemCostIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemCustomerNameIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemCustomerIdIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemDescriptionIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemGroupNameIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemGroupIdIndexer { private nsoftware.core.ibq31ct obj; }
    public partial class ItemQuantityIndexer { private nsoftware.core.ibq31ct obj; }
  }

  public partial class Check {
    /// <summary>
    /// Typed ibq31az, again with the 20 expense and item indexers. The nine engine types in this
    /// file all differ (ibq31c7, ibq31du, ibq31ct, ibq31az, ibq31dz, ibq31dg, ibq31cb, ibq31cf,
    /// ibq31bf), so an indexer field accepts only its own component's engine type or a type derived
    /// from it.
    /// </summary>
    internal nsoftware.core.ibq31az obj;
    public partial class ExpenseAccountNameIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ExpenseAccountIdIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ExpenseAmountIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ExpenseClassNameIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ExpenseClassIdIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ExpenseCustomerNameIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ExpenseCustomerIdIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ExpenseMemoIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemNameIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemIdIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemAmountIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemClassNameIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemClassIdIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemCostIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemCustomerNameIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemCustomerIdIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemDescriptionIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemGroupNameIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemGroupIdIndexer { private nsoftware.core.ibq31az obj; }
    public partial class ItemQuantityIndexer { private nsoftware.core.ibq31az obj; }
  }

  public partial class Estimate {
    /// <summary>
    /// Typed ibq31dz, with 15 item indexers and no expense indexers; only Estimate declares
    /// ItemMarkupRate and ItemMarkupRatePercent. The order of these declarations carries no
    /// meaning, since each field lives in its own class.
    /// </summary>
    internal nsoftware.core.ibq31dz obj;
    public partial class ItemMarkupRateIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemMarkupRatePercentIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemNameIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemIdIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemGroupNameIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemGroupIdIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemDescriptionIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemQuantityIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemRateIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemRatePercentIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemClassNameIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemClassIdIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemAmountIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemTaxCodeIdIndexer { private nsoftware.core.ibq31dz obj; }
    public partial class ItemTaxCodeNameIndexer { private nsoftware.core.ibq31dz obj; }
  }

  public partial class Invoice {
    /// <summary>
    /// Typed ibq31dg, with 14 item indexers including ItemTaxCodeId, ItemTaxCodeName and
    /// ItemServiceDate; unlike Bill it has no ItemCost or customer indexers.
    /// </summary>
    internal nsoftware.core.ibq31dg obj;
    public partial class ItemNameIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemIdIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemAmountIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemClassNameIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemClassIdIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemDescriptionIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemGroupNameIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemGroupIdIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemQuantityIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemRateIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemRatePercentIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemTaxCodeIdIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemTaxCodeNameIndexer { private nsoftware.core.ibq31dg obj; }
    public partial class ItemServiceDateIndexer { private nsoftware.core.ibq31dg obj; }
  }

  public partial class Purchaseorder {
    /// <summary>
    /// Typed ibq31cb, with 14 item indexers: it has ItemCustomerName, ItemCustomerId and
    /// ItemServiceDate but no tax code indexers, the reverse of Salesorder.
    /// </summary>
    internal nsoftware.core.ibq31cb obj;
    public partial class ItemNameIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemIdIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemAmountIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemClassNameIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemClassIdIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemCustomerNameIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemCustomerIdIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemDescriptionIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemGroupNameIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemGroupIdIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemQuantityIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemRateIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemRatePercentIndexer { private nsoftware.core.ibq31cb obj; }
    public partial class ItemServiceDateIndexer { private nsoftware.core.ibq31cb obj; }
  }

  public partial class Salesorder {
    /// <summary>
    /// Typed ibq31cf, with 13 item indexers; it has the tax code indexers but neither
    /// ItemServiceDate nor any customer indexer.
    /// </summary>
    internal nsoftware.core.ibq31cf obj;
    public partial class ItemNameIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemIdIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemGroupNameIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemGroupIdIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemDescriptionIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemQuantityIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemRateIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemRatePercentIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemClassNameIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemClassIdIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemAmountIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemTaxCodeIdIndexer { private nsoftware.core.ibq31cf obj; }
    public partial class ItemTaxCodeNameIndexer { private nsoftware.core.ibq31cf obj; }
  }

  public partial class Salesreceipt {
    /// <summary>
    /// Typed ibq31bf, with 14 item indexers under the same names as Invoice's, though each is a
    /// separate nested type bound to a different engine.
    /// </summary>
    internal nsoftware.core.ibq31bf obj;
    public partial class ItemNameIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemIdIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemAmountIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemClassNameIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemClassIdIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemDescriptionIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemGroupNameIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemGroupIdIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemQuantityIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemRateIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemRatePercentIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemTaxCodeIdIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemTaxCodeNameIndexer { private nsoftware.core.ibq31bf obj; }
    public partial class ItemServiceDateIndexer { private nsoftware.core.ibq31bf obj; }
  }

}
