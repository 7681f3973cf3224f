/*
 * Holds the status codes that API responses carry, as public static strings set in a static
 * constructor plus a few string constants. Callers such as the response helpers read these fields
 * and put them in the StatusCode of a status body. The class is partial, so more codes may be
 * declared alongside these.
 */
using System;
using System.Resources;

namespace BRARENEX.Workflow.Apis.Helper.Enums
{
    public static partial class ErrorCodes
    {
        #region "Code format => APINo(3 character) + HttpStatusCode(3 characters) + CustomCode(2 characters)"

        /// <summary>
        /// These fields are not const, so their values come only from the static constructor below;
        /// the runtime runs it before any of them is first read, so a first read already gets the
        /// assigned code.
        /// </summary>
        public static String AuthenticationFailed;
        /// <summary>
        /// An organization without a primary email domain, where an address needs one.
        /// </summary>
        public const String ERROR_ORGANIZATION_DONT_HAVE_EMAIL_DOMAIN = "ORGANIZATION_DONT_HAVE_EMAIL_DOMAIN";
        public static String InvalidAccess;
        public static String InvalidData;
        public static String ServerError;
        public static String SuccessfullyAdded;
        public static String SuccessfullyUpdated;
        public static String UpdatedWithError;
        public static String AddedWithError;
        public static String SuccessfullyDeleted;
        public static String SuccessfullyRetrived;
        public static String NotFound;
        public static String Available;
        public static String NotAvailable;
        public static String QuotaViolation;
        public static String OperationFailed;
        public static String OperationSuccessful;
        public static String PaymentVerified;
        public static String PaymentDecline;
        public static String PaymentNotValidate;
        public static String HTMLGateway;
        public static String AlreadyExist;
        public static String NotAllowed;
        public static String BillingProfileNotFound;
        public static String TokenExpired;
        /// <summary>
        /// Expecting some condition that resulted in failure of request
        /// </summary>
        public static String PreconditionFailed;

        /// <summary>
        /// Unlike the fields above, these hold readable names rather than eight-character codes; as
        /// const values they are compiled into each caller, and reading them does not run the
        /// static constructor.
        /// </summary>
        public const String AdvDeleteRequired = "ADV_DELETE_REQUIRED";
        public const String LicenseViolation = "LICENSE_VIOLATION";
        public const String PlanNotFound = "PLAN_NOT_FOUND";

        /// <summary>
        /// Assigns every static field declared in this part exactly once; the order of the
        /// assignments has no effect, since no value depends on another.
        /// </summary>
        static ErrorCodes()
        {

            // Every value here is eight digits long, the length the region heading's layout adds
            // up to (3 + 3 + 2).
            AuthenticationFailed = "10001010";
            InvalidAccess = "10001030";
            InvalidData = "10001040";
            ServerError = "10001050";
            SuccessfullyAdded = "10002010";
            SuccessfullyUpdated = "10002020";
            SuccessfullyDeleted = "10002050";
            SuccessfullyRetrived = "10002060";
            OperationSuccessful = "10002080";
            NotFound = "10004040";
            Available = "10004080";
            NotAvailable = "10004070";
            QuotaViolation = "10006030";
            OperationFailed = "10006040";
            PaymentVerified = "10006080";
            UpdatedWithError = "10006020";
            AddedWithError = "10006010";
            PaymentDecline = "10006060";
            PaymentNotValidate = "10006070";
            HTMLGateway = "10006090";
            AlreadyExist = "10006050";
            NotAllowed = "10006100";
            BillingProfileNotFound = "10004090";
            TokenExpired = "10002090";
            PreconditionFailed = "10004120";
        }

        #endregion "Code format => APINo(3 character) + HttpStatusCode(3 characters) + CustomCode(2 characters)"
    }
}
