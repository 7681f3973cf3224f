/*
 * Holds one payment gateway setting: the gateway, its accepted card types, currency, exchange rate
 * and multiplier, plus default and HTML flags. Each value is exposed by a property over a private
 * field, with no checks or conversion. Members left unset stay at 0, false or null.
 */
using System;
using System.Data;

namespace BRARENEX.DAL.Entities
{
    public class UserGateway : BRARENEX.DAL.Core.Base.BusinessBaseObject
    {
        #region Instance Variables
        private int mUserGatewayId;     // Id's
        private int mGatewayId;
        private string mGatewayName;
        private int mUserId;
        /// <summary>
        /// mIsHtmlBased is a nullable int that can hold no value at all. It is not linked to the
        /// bool mIsHtml, so setting one leaves the other unchanged.
        /// </summary>
        private Nullable<int> mIsHtmlBased;    // Int's
        private int mCreditCardTypeId;
        private int mGatewayCurrencyId;
        /// <summary>
        /// Decimal keeps ExchangeRate and Multiplier exact in base ten, and both are 0 until
        /// assigned.
        /// </summary>
        private decimal mExchangeRate;  // Decimals
        private decimal mMultiplier;
        private bool mIsDefault;        // Bit's
        private bool mIsHtml;
        /// <summary>
        /// AcceptedCreditCardTypeIds holds all accepted card types in one string, unlike the single
        /// int CreditCardTypeId, and this class does no splitting of it.
        /// </summary>
        private string mAcceptedCreditCardTypeIds;      // String
        private string mFlag;
        #endregion

        #region Public Properties

        // ----------------------- Id's ------------------------------
        public int UserGatewayId { get { return mUserGatewayId; } set { mUserGatewayId = value; } }
        public int GatewayId { get { return mGatewayId; } set { mGatewayId = value; } }
        public String GatewayName { get { return mGatewayName; } set { mGatewayName = value; } }
        /// <summary>
        /// OwnerId reads and writes mUserId, so the owner id and the user id are one stored value
        /// under two names.
        /// </summary>
        public int OwnerId { get { return mUserId; } set { mUserId = value; } }


        // ---------------------------- Int's ------------------------
        public Nullable<int> IsHtmlBased { get { return mIsHtmlBased; } set { mIsHtmlBased = value; } }

        public int CreditCardTypeId { get { return mCreditCardTypeId; } set { mCreditCardTypeId = value; } }
        public int GatewayCurrencyId { get { return mGatewayCurrencyId; } set { mGatewayCurrencyId = value; } }

        // --------------------------- Decimal's ---------------------
        public decimal ExchangeRate { get { return mExchangeRate; } set { mExchangeRate = value; } }

        public decimal Multiplier { get { return mMultiplier; } set { mMultiplier = value; } }

        // --------------------------- Bit's --------------------------
        public bool IsDefault { get { return mIsDefault; } set { mIsDefault = value; } }
        public Boolean IsHtml { get { return mIsHtml; } set { mIsHtml = value; } }

        // --------------------------- String ----------------------
        public string AcceptedCreditCardTypeIds { get { return mAcceptedCreditCardTypeIds; } set { mAcceptedCreditCardTypeIds = value; } }
        public String Flag { get { return mFlag; } set { mFlag = value; } }

        #endregion

        #region Constructor
        public UserGateway()
        {
        }

        #endregion

        #region Public Methods

        public override bool MapData(DataRow row)
        {
            return true;
        }


        #endregion
    }
}
