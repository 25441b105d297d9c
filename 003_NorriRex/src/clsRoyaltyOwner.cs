/*
 * Serializable record of an owner's identity, contact and display settings plus audit fields, held
 * as the RoyaltyOwner of clsRoyalty.
 */
using System;


namespace NorriRex
{
    [Serializable()]
    public class clsRoyaltyOwner
    {
        #region  Member Variables
    
        public int owiID;
        /// <summary>
        /// Kept as a plain string, so no GUID format is checked when it is assigned.
        /// </summary>
        public string owsGUID;
        public string owsLogoName;
        public string owsBusinessName;
        public string owsStoreNumber;
        public string owsOwnerFirstName;
        public string owsOwnerLastName;
        public string owsAddress;
        public string owsCity;
        public string owsState;
        public string owsZip;
        public string owsCountry;
        public string owsPhone;
        public string owsFAX;
        public string owsEmail;
        public string owsWebsite;
        public string owsLogoReportDisplay;
        public string owsDefaultCountry;
        public DateTime owdCreateDate;
        public DateTime owdUpdateDate;
        public string owsUpdateUser;
        public string owsMachineName;
        #endregion
    }
}
