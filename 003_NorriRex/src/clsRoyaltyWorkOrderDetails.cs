/*
 * Serializable record of one work-order detail line, held in clsRoyalty's details array. It stores
 * item size, per-size quantities, unit price and audit fields.
 */
using System;


namespace NorriRex
{
    [Serializable()]
    public class clsRoyaltyWorkOrderDetails
    {
        #region  Member Variables
    
        public int WorkOrderID;
        public int wdiID;
        public int woiID;
        public string wdsPriceType;
        public string itsDescription;
        public float wdfHeight;
        public float wdfWidth;
        public string musMeasurementUnit;
        public float mufFeet;
        /// <summary>
        /// The per-size quantities are int counts, while the dimensions above are float and the
        /// unit price below is decimal.
        /// </summary>
        public int wdi2to4;
        public int wdi6to8;
        public int wdi10to12;
        public int wdi14to16;
        public int wdiS;
        public int wdiM;
        public int wdiL;
        public int wdiXL;
        public int wdi2XL;
        public int wdi3XL;
        public int wdiOther;
        public decimal wdfPriceEach;
        public bool wdbManualPrice;
        public DateTime wddCreateDate;
        public DateTime wddUpdateDate;
        public string wdsUpdateUser;
        public string wdsMachineName;
        #endregion
    }
}
