/*
 * Holds one domain's registration data as plain auto-properties with no logic: the registration
 * record, domain and name server settings, owner contact details, and a region of registrar
 * request values, plus whatever the base settings DTO adds.
 */
using System.Collections.Generic;
using System;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    /// <summary>
    /// Inherits DomainRegistrationSettingsDto, so one instance carries both those settings and the
    /// per-domain values below.
    /// </summary>
    public class DomainDto : DomainRegistrationSettingsDto
    {
        /// <summary>
        /// Value-type fields here default to 0 and DateTime.MinValue when unset, so an unset value
        /// cannot be told apart from a real zero.
        /// </summary>
        public int RegistrationId { get; set; }      
        public int Registrant { get; set; }
        public int RegisterDuration { get; set; }
        public DateTime RegisterDate { get; set; }

        public string DomainName { get; set; }
        public string DomainPassword { get; set; }
        public int RegistartionPeriod { get; set; }
        public int OrderId { get; set; }
        public string LockStatus { get; set; }
        public string TopLevelDomain { get; set; }

        /// <summary>
        /// The four name server slots are separate strings rather than a collection, and unset ones
        /// stay null.
        /// </summary>
        public string PNameServer { get; set; }
        
        public string SNameServer { get; set; }


        public string TNameServer { get; set; }

        public string FourthNameServer { get; set; }
       
        public string AuthInfo { get; set; }
       
        public string ContactType { get; set; }

        public string OwnerFirstName { get; set; }
        
        public string OwnerLastName { get; set; }
        
        public string OwnerAddress { get; set; }
        
        public string OwnerCity { get; set; }
       
        public string OwnerState { get; set; }
        
        public string OwnerPostalCode { get; set; }

        public string OwnerEmailAddress { get; set; }
        
        public string OwnerPhone { get; set; }
        
        public string OwnerFaxNo { get; set; }
        
        public string OwnerCountry { get; set; }
        
        public string Organization { get; set; }
       
        public string OwnerAddress2 { get; set; }

        public bool IsProtected { get; set; }
      


        #region Registrar request
        public string UserId { get; set; }
        public string UserPassword { get; set; }
        public string SecondLevelDomain { get; set; }
        public string EndUserIP { get; set; }
        public string PurchaseOrderType { get; set; }
        public string TransferDomainCommand { get; set; }
        /// <summary>
        /// These two name server properties are independent of the four above; nothing here copies
        /// values between them.
        /// </summary>
        public string NameServer1 { get; set; }
        public string NameServer2 { get; set; }
        public string TransferOrderDetailID { get; set; }
        public string TransferFlag { get; set; }
        public string AutoRenew { get; set; }
        public string EppCode { get; set; }
        public int BasicDomainService { get; set; }
        public int NumYear { get; set; }
        public int ListingPosition { get; set; }
        public int NumberItem { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns a dictionary; adding entries
        /// before that throws NullReferenceException.
        /// </summary>
        public Dictionary<string, string> OrderDetails { get; set; }
        /// <summary>
        /// Each instance starts with its own new ResponseDto, so it can be read without a null
        /// check unless a caller sets it to null.
        /// </summary>
        public ResponseDto ServiceResponse { get; set; } = new ResponseDto();
        #endregion
    }
}
