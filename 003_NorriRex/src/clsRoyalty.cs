/*
 * Holds one owner record plus arrays of invoices, work orders and work-order details as a single
 * serializable object, so the whole set can be passed or serialized together. It only stores data
 * and has no logic of its own.
 */
using System;


namespace NorriRex
{
    [Serializable()]
    public class clsRoyalty
    {
        #region Member Variables
    
        /// <summary>
        /// Starts as a new empty owner, so RoyaltyOwner is non-null until a caller assigns null.
        /// The three arrays below start as null.
        /// </summary>
        private clsRoyaltyOwner moOwner = new clsRoyaltyOwner();
        private clsRoyaltyInvoice[] maInvoice;
        private clsRoyaltyWorkOrder[] maWorkOrder;
        private clsRoyaltyWorkOrderDetails[] maWorkOrderDetails;
        #endregion
    

        #region  Accessors

        public clsRoyaltyOwner RoyaltyOwner
        {
            get
            {
                return moOwner;
            }
            set
            {
                moOwner = value;
            }

        }
    

        public clsRoyaltyInvoice[] RoyaltyInvoiceArray
        {
            get
            {
                return maInvoice;
            }
            // Keeps the caller's array reference rather than a copy, so later changes to that
            // array show through this property.
            set
            {
                maInvoice = value;
            }

        }
    

        public clsRoyaltyWorkOrder[] RoyaltyWorkOrderArray
        {
            get
            {
                return maWorkOrder;
            }
            set
            {
                maWorkOrder = value;
            }

        }
    

        public clsRoyaltyWorkOrderDetails[] RoyaltyWorkOrderDetailsArray
        {
            get
            {
                return maWorkOrderDetails;
            }
            set
            {
                maWorkOrderDetails = value;
            }

        }
    #endregion    
    }
}
