/*
 * Stores one invoice as public fields with no behavior. It covers a contact block and a parallel
 * Ship contact block, order status and dates, commission and discount settings, and money totals.
 * It is marked serializable so it can be an element of clsRoyalty's invoice array.
 */
using System;


namespace NorriRex
{
    [Serializable()]
    public class clsRoyaltyInvoice
    {
        #region  Member Variables
    
        public int iInvoiceID;
        public string rlsBatchNumber;
        public int iniID;
        public int cuiID;
        public int cniID;
        public string resRegion;
        public string iasBusinessName;
        public string iasFirstName;
        public string iasLastName;
        public string iasAddress;
        public string iasCity;
        public string iasState;
        public string iasZip;
        public string iasCountry;
        public string iasPhone;
        public string iasPhoneExt;
        public string iasAltPhone;
        public string iasAltPhoneExt;
        public string iasFAX;
        public string iasEMail;
        public string iasShipBusinessName;
        public string iasShipFirstName;
        public string iasShipLastName;
        public string iasShipAddress;
        public string iasShipCity;
        public string iasShipState;
        public string iasShipZip;
        public string iasShipCountry;
        public string iasShipPhone;
        public string iasShipPhoneExt;
        public string iasShipAltPhone;
        public string iasShipAltPhoneExt;
        public string iasShipFAX;
        public string iasShipEmail;
        /// <summary>
        /// This is only a stored flag. Nothing in this class copies the first contact block into
        /// the Ship fields when it is true, so both blocks are filled independently.
        /// </summary>
        public bool iabSameAddress;
        public string losOrderStatus;
        public string ldsDeliveryMethod;
        public string lmsTerms;
        public string srsFirstName;
        public string srsLastName;
        /// <summary>
        /// The commission and discount percents are float, while the amounts further down are
        /// decimal. C# has no implicit conversion between float and decimal, so any arithmetic that
        /// mixes them needs an explicit cast.
        /// </summary>
        public float infPrimaryCommission;
        public bool inbPrimaryGross;
        public float infSecondaryCommission;
        public bool inbSecondaryGross;
        public string insDescription;
        public int iniOrderNumber;
        public string insPONumber;
        /// <summary>
        /// DateTime is a value type, so a date that is never assigned holds DateTime.MinValue
        /// rather than null. Readers can only detect "unset" by comparing with that minimum.
        /// </summary>
        public DateTime indDateOfOrder;
        public DateTime indDateOrderDue;
        public DateTime indCompletionDate;
        public DateTime indInvoiceDate;
        public bool inbRushOrder;
        public bool inbDiscount;
        public float infDiscountPercent;
        public bool inbTaxExempt;
        public decimal infOrderTotal;
        public decimal infSalesTax;
        public decimal infSalesTaxOther;
        public decimal infShipping;
        public decimal infAmountDue;
        public decimal infPayments;
        /// <summary>
        /// This is stored as assigned. No code here keeps it equal to infAmountDue minus
        /// infPayments, and the other totals are not derived either.
        /// </summary>
        public decimal infBalanceDue;
        public string insQuickBooksID;
        public DateTime indRoyaltyUploadDate;
        public DateTime indCreateDate;
        public DateTime indUpdateDate;
        public string indUpdateUser;
        public string insMachineName;
        #endregion
    }
}
