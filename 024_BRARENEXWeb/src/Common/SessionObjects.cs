using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Static class for session variables
    /// </summary>
    /// <sketch>  these values are updated with current db values when user logs in and when
    /// user switches common settings which can be switched while working (not only from
    /// settings section - for example paging preference can be switched while on
    /// grid page and this should propagate to all grids) 
    /// It is done by calling InitSession() of relevant methods in services and then
    /// it is called again from controller when user logs in (in Login method after
    /// login result is obtained) or user changes the settings from settings section
    /// Many things are done in InitSession method so they don't have to be done
    /// in index action again every time index view is rendered or called (like getting
    /// define icon name based on role or language resource name based on language name),
    /// including validated values for some session variables like users "records per page"
    /// preference value (which comes from db and can be anything). Validated values
    /// are put in session variables, not the values from db.
    /// Many session variables are immediately availble after login and thus accesible
    /// from masters - these values have to be in session before login - they come from
    /// identity or are set after identity (role, language, date format, )
    /// and are put in manually.
    /// Dispose method must be called from log off method of controller so session
    /// values are cleared when user logs out
    /// </sketch>
    public static class SessionObjects
    {
        #region Static fields

        private static ThemeProperties defaultTheme;

        private static int refreshInterval;

        #endregion

        #region Properties

        #region Cleared on log out (Dispose())
        #region Login session

        /// <summary>
        /// Login name of user used last time to log on to this system
        ///</summary>
        public static string LastLoginName
        {
            get
            {
                // ToStringSafe turns a missing entry into a string, so string getters like this
                // one do not throw after Dispose. Typed getters in this class do throw in that
                // case.
                return HttpContext.Current.Session[CommonConstants.LastLoginNamePropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.LastLoginNamePropertyName] = value;
            }
        }

        /// <summary>
        /// User's password complexity rules (an object with method to get password requirements in words)
        /// </summary>
        public static PasswordComplexityModel PasswordComplexity
        {
            get
            {
                return HttpContext.Current.Session["PasswordComplexity"] as PasswordComplexityModel;
            }
            set
            {
                HttpContext.Current.Session["PasswordComplexity"] = value;
            }
        }

        /// <summary>
        /// Login token used last time to log on to this system
        /// token == encrypted set of login data (user name, password) sent from client side login\password input
        /// form. to decrypt we need key - which client also sends in another field
        ///</summary>
        public static string LastLoginToken
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.LastLoginKeyPropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.LastLoginKeyPropertyName] = value;
            }
        }

        /// <summary>
        /// Id of user logged on to this system (whether as master or as child user)
        ///</summary>
        public static int LoginedUserId
        {
            get
            {
                // An unboxing cast: it throws if the entry was never set (null) or was cleared by
                // Dispose. It should only be read between InitSession and log off.
                return (int)HttpContext.Current.Session[CommonConstants.LoginedUserIdPropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.LoginedUserIdPropertyName] = value;
            }
        }

        /// <summary>
        /// Id of user logged on to this system as child with assigned conditions
        /// on some master account.
        /// if user logged on as owner, variable is zero
        ///</summary>
        public static int ConditionLoginedUserId
        {
            get
            {
                // InitSession never sets this value, so reading it throws unless other code has
                // stored an int under this key first. A value of zero means the user logged on as
                // owner.
                return (int)HttpContext.Current.Session[CommonConstants.ConditionLoginedUserIdPropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.ConditionLoginedUserIdPropertyName] = value;
            }
        }

        /// <summary>
        /// Name of user logged on to the system
        ///</summary>
        public static string UserName
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.UserNamePropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.UserNamePropertyName] = value;
            }
        }

        /// <summary>
        /// Login token of user logged on to the system ... same as "LastLoginToken"
        ///</summary>
        public static string UserToken
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.UserTokenPropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.UserTokenPropertyName] = value;
            }
        }

        /// <summary>
        /// Id of role which logged on user has in the system<br />
        /// 1 is for Host (Owner), 2 is for Reseller and 3 is for Client
        ///</summary>
        public static int UserRoleId
        {
            get
            {
                // Throws if the role id is missing. IsHost, IsReseller, IsClient and
                // UserRoleSystemName all read this value, so they fail the same way before login
                // or after Dispose.
                return (int)HttpContext.Current.Session[CommonConstants.UserRoleIdPropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.UserRoleIdPropertyName] = value;
            }
        }

        /// <summary>
        /// Name of role which logged on user has in the system
        ///</summary>
        public static string UserRole
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.UserRolePropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.UserRolePropertyName] = value;
            }
        }

        /// <summary>
        /// True is user logged on as subadmin, false is user logged on as
        /// full-power owner or as child user (condition user) to some owner account
        ///</summary>
        public static bool IsSubadmin
        {
            get
            {
                // An unboxing cast that throws if the entry is missing. InitSession sets it from
                // userDetails.UserInfo.IsSubadmin.
                return (bool)HttpContext.Current.Session[CommonConstants.IsSubadminPropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.IsSubadminPropertyName] = value;
            }
        }
        #endregion

        #region User-changeable settings from user section
        /// <summary>
        /// Date format user has chosen to use in his communication with the system
        ///</summary>
        /// <remarks>
        /// Intended alternative is "Language"
        /// </remarks>
        public static string DateFormat
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.DateFormatPropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.DateFormatPropertyName] = value;
            }
        }

        /// <summary>
        /// Identifier of language user has chosen to use in his communication with the system
        ///</summary>
        /// <remarks>
        /// Intended alternative is "DateFormat"
        /// </remarks>
        public static string LanguageRlt
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.LanguageRltPropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.LanguageRltPropertyName] = value;
            }
        }

        /// <summary>
        /// Language user has chosen to use in his communication with the system
        ///</summary>
        /// <remarks>
        /// Intended alternative is "DateFormat". This is the full name of the csv
        /// language file - it is used from identity authorization calls so user
        /// gets a reasposne back in his prefered language
        /// </remarks>
        public static string Language
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.LanguagePropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.LanguagePropertyName] = value;
            }
        }

        /// <summary>
        /// Value whether global plans are enabled in application config file ("SalesModuleInUse") or not.
        /// </summary>
        public static bool GlobalPlansEnabled
        {
            get
            {
                // InitSession never sets this flag, so reading it throws unless it was stored
                // elsewhere beforehand.
                return (bool)HttpContext.Current.Session[CommonConstants.GlobalPlansEnabledPropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.GlobalPlansEnabledPropertyName] = value;
            }
        }

        /// <summary>
        /// Value whether for this instance of browser session we need to perform plans and modules checks.(default is true)
        /// </summary>
        public static bool PerformPmChecks
        {
            get
            {
                // The cast throws on a missing entry, so the "default is true" behaviour depends
                // on some other code storing true first; this getter supplies no default.
                return (bool)HttpContext.Current.Session[CommonConstants.PerformPmChecksPropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.PerformPmChecksPropertyName] = value;
            }
        }

        /// <summary>
        /// Value whether logged user is Host
        /// </summary>
        public static bool IsHost
        {
            // Each check reads UserRoleId, so it throws when no role is in the session.
            get { return UserRoleId == (int)UserRoleEnum.Host; }
        }

        /// <summary>
        /// Value whether logged user is Reseller
        /// </summary>
        public static bool IsReseller
        {
            get { return UserRoleId == (int)UserRoleEnum.Reseller; }
        }

        /// <summary>
        /// Value whether logged user is Client
        /// </summary>
        public static bool IsClient
        {
            get { return UserRoleId == (int)UserRoleEnum.Client; }
        }

        /// <summary>
        /// Billing scale value which current user has.<br />
        /// 0 is for the Fixed Cost/Unit, 1 is for the Percentage of selling price and 2 is for the Percentage of purchase price
        /// </summary>
        public static int BillingScale
        {
            get
            {
                // Set only through SetUserBillingStatus. Reading it before that runs throws rather
                // than returning 0, so 0 (Fixed Cost/Unit) is never an implicit default.
                return (int)HttpContext.Current.Session[CommonConstants.BillingScalePropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.BillingScalePropertyName] = value;
            }
        }

        /// <summary>
        /// Billing scale value which parent of alllocted user has.<br />
        /// 0 is for the Fixed Cost/Unit, 1 is for the Percentage of selling price and 2 is for the Percentage of purchase price
        /// </summary>
        public static int OwnerBillingScale
        {
            get
            {
                return (int)HttpContext.Current.Session[CommonConstants.OwnerBillingScalePropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.OwnerBillingScalePropertyName] = value;
            }
        }

        /// <summary>
        /// Value whether billing for current user is enabled
        /// </summary>
        public static bool UserBillingEnabled
        {
            get
            {
                return (bool)HttpContext.Current.Session[CommonConstants.UserBillingEnabledPropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.UserBillingEnabledPropertyName] = value;
            }
        }

        /// <summary>
        /// Billing status value which current user has.<br />
        /// -1 is for the Pending billing, 0 is for the Taken into begginning calculation, 
        /// 1 is for the Taken into calculation, 2 is for the Clearing pending and 3 is for the Cleared.
        /// </summary>
        public static string BillingStatus
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.BillingStatusPropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.BillingStatusPropertyName] = value;
            }
        }

        /// <summary>
        /// Value whether billing for owner of alllocted user is enabled
        /// </summary>
        public static bool OwnerBillingEnabled
        {
            get
            {
                return (bool)HttpContext.Current.Session[CommonConstants.OwnerBillingEnabledPropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.OwnerBillingEnabledPropertyName] = value;
            }
        }

        /// <summary>
        /// Billing currency code for current user
        /// </summary>
        public static string BillingCurrencyCode
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.BillingCurrencyCodePropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.BillingCurrencyCodePropertyName] = value;
            }
        }

        /// <summary>
        /// Billing currency owner code for current user
        /// </summary>
        public static string OwnerBillingCurrencyCode
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.OwnerBillingCurrencyCodePropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.OwnerBillingCurrencyCodePropertyName] = value;
            }
        }

        /// <summary>
        /// Billing currency symbol for current user
        /// </summary>
        public static string BillingCurrencySymbol
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.BillingCurrencySymbolPropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.BillingCurrencySymbolPropertyName] = value;
            }
        }

        /// <summary>
        /// Billing currency name for current user
        /// </summary>
        public static string BillingCurrencyName
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.BillingCurrencyNamePropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.BillingCurrencyNamePropertyName] = value;
            }
        }

        /// <summary>
        /// Billing currency symbol for current users owner
        /// </summary>
        public static string OwnerBillingCurrencySymbol
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.OwnerBillingCurrencySymbolPropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.OwnerBillingCurrencySymbolPropertyName] = value;
            }
        }

        /// <summary>
        /// Minumum password length for new password
        ///</summary>
        public static int PasswordLength
        {
            get
            {
                // InitSession does not set PasswordLength; an int must be stored elsewhere before
                // it is read, or the unboxing cast throws.
                return (int)HttpContext.Current.Session[CommonConstants.PasswordLengthPropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.PasswordLengthPropertyName] = value;
            }
        }

        /// <summary>
        /// Number of grid records per page
        ///</summary>
        public static int RecordsPerPage
        {
            get
            {
                // The cast throws if no value was stored. The value stored here is meant to be the
                // validated records-per-page value, not the raw database value.
                return (int)HttpContext.Current.Session[CommonConstants.RecordsPerPagePropertyName];
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.RecordsPerPagePropertyName] = value;
            }
        }

        /// <summary>
        /// Collection of theme properties (most of which come from user settings, but some are generic
        /// across all themes and users <br />
        /// This is the only object which is immediately available after login (all else
        /// is computed for speed from identity call after logn / after l-out)
        ///</summary>
        public static ThemeProperties Theme
        {
            get
            {
                // The cast returns null if no theme was stored, because InitSession failed before
                // its last step or the session was cleared. Callers must handle null; nothing here
                // falls back to the defaultTheme field.
                return (ThemeProperties)HttpContext.Current.Session[CommonConstants.ThemePropertyName];
            }
        }

        #endregion
        #endregion

        #region Init values everytime user logs in and when something changes
        /// <summary>
        /// Key value pair file for selects
        /// </summary>        
        public static string KeyValuePairFile
        {
            get
            {
                return HttpContext.Current.Session[CommonConstants.KeyValuePairFilePropertyName].ToStringSafe();
            }
            set
            {
                HttpContext.Current.Session[CommonConstants.KeyValuePairFilePropertyName] = value;
            }
        }

        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Remove session variables for current user at the end of user's session - after
        /// user logs off
        ///</summary>
        public static void Dispose()
        {
            // Enumerates a copy of the session keys, because removing entries while iterating
            // Session.Contents directly would invalidate the enumerator. Each key is compared as a
            // string, so every entry except the last login name and last login token is removed,
            // and those two survive log off.
            foreach (var item in HttpContext.Current.Session.Contents.Cast<object>().ToList())
            {
                // The two kept keys are the only values that outlive Dispose. LastLoginToken is
                // stored under LastLoginKeyPropertyName, so this check has to name that constant
                // rather than UserTokenPropertyName; UserToken is cleared like everything else.
                if (item.ToStringSafe() != CommonConstants.LastLoginNamePropertyName &&
                    item.ToStringSafe() != CommonConstants.LastLoginKeyPropertyName)
                {
                    HttpContext.Current.Session.Contents.Remove(item.ToStringSafe());
                }
            }
        }

        /// <summary>
        /// Init session variables for current user - after user is logged on to the system.
        ///</summary> 
        public static void InitSession(UserDetailsModel userDetails)
        {
            // Both services are created and disposed for each call. The using blocks sit outside
            // the try, so a failing constructor escapes the catch below.
            using (ThemeService themeService = new ThemeService())
            using (IdentityGeneralService identityGeneralService = new IdentityGeneralService())
                try
                {
                // Both service results are fetched before any session value is written. If either
                // call throws, the session keeps its previous values instead of being partly
                // overwritten by this step.
                PasswordComplexityModel passwordRules = identityGeneralService.GetPasswordRulesAndRegistrationControlData();

                ThemeProperties theme = themeService.GetThemeProperties();

                // The last login name and token are set from the same source as UserName and
                // UserToken. They are kept separately because Dispose preserves only the
                // last-login pair.
                LastLoginName = userDetails.UserInfo.UserName;

                PasswordComplexity = passwordRules;

                LastLoginToken = userDetails.AuthToken;

                LoginedUserId = userDetails.UserInfo.UserId;

                UserName = userDetails.UserInfo.UserName;

                UserToken = userDetails.AuthToken;

                UserRoleId = userDetails.UserInfo.RoleId;

                UserRole = userDetails.UserInfo.RoleName;

                IsSubadmin = userDetails.UserInfo.IsSubadmin;

                DateFormat = userDetails.UserSettings.DateFormate;

                LanguageRlt = userDetails.UserSettings.IsRtl.ToString();

                Language = userDetails.UserSettings.UserLanguage;

                // This throws if userDetails.BillingConfig is null. The exception is caught below,
                // but the theme assignment after it is then skipped, so Theme stays unset.
                SetUserBillingStatus(userDetails.BillingConfig);

                // The theme is stored last and written directly to Session, because Theme has no
                // setter. Any failure earlier in this method leaves Theme unset.
                HttpContext.Current.Session[CommonConstants.ThemePropertyName] = theme;
            }
                catch (Exception e)
                {
                    (new BaseService()).LogError("Error in BRARENEX.Web.Common/InitSession",e);
                }
        }

        /// <summary>
        /// Set billing status for current user
        ///</summary>
        public static void SetUserBillingStatus(BillingSettingsModel billingConfig)
        {
            // The whole billing group is overwritten together, so it can be called again on its
            // own when billing settings change after login. A null billingConfig throws a
            // NullReferenceException at this line.
            BillingScale = billingConfig.BillingScale;
            OwnerBillingScale = billingConfig.OwnerBillingScale;

            UserBillingEnabled = billingConfig.BillingEnabled;
            BillingStatus = billingConfig.BillingStatus;
            OwnerBillingEnabled = billingConfig.OwnerBillingEnabled;

            BillingCurrencyCode = billingConfig.CurrencyCode;
            OwnerBillingCurrencyCode = billingConfig.OwnerCurrencyCode;
            BillingCurrencySymbol = billingConfig.CurrencySymbol;
            BillingCurrencyName = billingConfig.CurrencyName;
            OwnerBillingCurrencySymbol = billingConfig.OwnerCurrencySymbol;
        }

        /// <summary>
        /// Sets the value for session variable based on current user's role
        /// </summary>
        public static string UserRoleSystemName
        {
            // The assigned value is ignored. Any assignment recomputes the role name from the
            // current UserRoleId, so UserRoleId must be set first; otherwise its getter throws.
            set
            {
                // get name of role based on role id.  during init this method is called 
                // in the very beginning because it gets value which is used when 
                // deciding whether to update notifications monitor (role changes are reflected in notifications
                // so if role changes, notifications monitor has to be updated)

                switch (UserRoleId)
                {
                    // Stores fixed English names, not localized ones. Any role id outside the
                    // three known values maps to "Unknown".
                    case (int)UserRoleEnum.Host:
                        HttpContext.Current.Session[CommonConstants.UserRoleEnumPropertyName] = "Host";
                        break;
                    case (int)UserRoleEnum.Reseller:
                        HttpContext.Current.Session[CommonConstants.UserRoleEnumPropertyName] = "Reseller";
                        break;
                    case (int)UserRoleEnum.Client:
                        HttpContext.Current.Session[CommonConstants.UserRoleEnumPropertyName] = "Client";
                        break;
                    default:
                        HttpContext.Current.Session[CommonConstants.UserRoleEnumPropertyName] = "Unknown";
                        break;
                }
            }
        }
        #endregion
    }
}
