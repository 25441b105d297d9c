/*
 * Serializable record of one work order, held in clsRoyalty's work-order array. It carries
 * scheduling flags, proof dates, a long list of decimal cost, markup, discount and adjustment
 * amounts, and audit fields, all as public fields with no behavior.
 */
using System;


namespace NorriRex
{
    [Serializable()]
    public class clsRoyaltyWorkOrder
    {
        #region  Member Variables
    
        /// <summary>
        /// InvoiceID and WorkOrderID are separate int fields beside woiID and iniID. Nothing in
        /// this class relates or checks them, so each is set independently by whoever fills the
        /// object.
        /// </summary>
        public int InvoiceID;
        public int WorkOrderID;
        public int woiID;
        public int iniID;
        public string wtsWorkOrderType;
        public bool wobArtworkScheduled;
        public bool wobPrintScheduled;
        public int woiEstimatedArtworkHours;
        public string wosOtherCaption;
        public bool wobReOrder;
        public bool wobProvidedItems;
        public bool wobParticipateInWorkFlow;
        public string wosLetter;
        public DateTime wodDateProofDue;
        public bool wobProofRequired;
        /// <summary>
        /// Every money field is decimal and purely stored. None is computed here, so totals such as
        /// wofTotalAfterMarkup or wofTotalAfterDiscounts keep whatever value was assigned,
        /// consistent or not.
        /// </summary>
        public decimal wofOrderTotal;
        public decimal wofArtCharges;
        public decimal wofSetupCharges;
        public decimal wofTotal;
        public decimal wofTotalItemCost;
        public decimal wofPriceMatrixCost;
        public decimal wofMaterialsPerColor;
        public decimal wofMaterialsPerPieceColor;
        public decimal wofMaterialsPerItem;
        public decimal wofMonthlyOverhead;
        public decimal wofEquipmentOverhead;
        public decimal wofRejectCost;
        public decimal wofLaborCost;
        public decimal wofFlashedCost;
        public decimal wofAdditionalCost;
        public decimal wofPureTotal;
        public decimal wofMarkup;
        public decimal wofTotalAfterMarkup;
        public decimal wofReOrderDiscount;
        public decimal wofDiscount;
        public decimal wofRushOrderMarkup;
        public decimal wofRushOrderOvertime;
        public decimal wofTotalAfterDiscounts;
        public decimal wofSalesmanCommission;
        public decimal wofRangePricingAdjustment;
        public decimal wofWholeCentAdjustment;
        public decimal wofManualAdjustment;
        public decimal wofEndCustomerPiecePrice;
        public decimal wofBusinessProfit;
        /// <summary>
        /// Job time is kept both in hours and in days, and no conversion between the two is
        /// enforced.
        /// </summary>
        public decimal wofJobTimeInHours;
        public decimal wofJobTimeInDays;
        public DateTime wodPrintDate;
        public DateTime wodCreateDate;
        public DateTime wodUpdateDate;
        public string wodUpdateUser;
        public string wosMachineName;
        #endregion
    }
}
