using BRARENEX.Common.Helpers;
using BRARENEX.DAL.Core;
using System.Web;
using BRARENEX.Common.Hooks;
using BRARENEX.Common.Hooks.Interfaces;
using AutoMapper;
using Autofac;
using NLog;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.TransferedDomain;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using BRARENEX.Workflow.Apis.Models.DomainRegistrants;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Transaction layer for transferred domains, built on TransactionBase and exposed to callers
    /// through ITransferedDomainTransaction.
    /// </summary>
    public class TransferedDomainTransaction : TransactionBase, ITransferedDomainTransaction
    {
        IEndpointsTransaction endpoints;

        /// <summary>
        /// Plain settable property, so the endpoints transaction can be assigned from outside after
        /// construction. The setter performs no check, so null is stored as given, and readers of
        /// endpoints must expect it to be unset until something assigns it.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get
            {
                return endpoints;
            }
            set
            {
                endpoints = value;
            }
        }



        private DomainRegistrationSettingsDto GetDomainRegistrationSettings(int domainId, int userId)
        {
            return null;
        }

        private DomainRegistrantDto GetDomaniRegistrantDetails(int domainId, int userId)
        {
            return null;
        }


        /// <summary>
        /// GetAllTransferedDomains
        /// </summary>
        /// <returns></returns>
        public TransferedDomainsDto GetAllTransferedDomains(TransferedDomainSearchDto searchDto)
        {
            return null;
        }

        /// <summary>
        /// inserts new transfered domain
        /// </summary>
        /// <param name="inputDto"></param>
        /// <returns></returns>
        public TransferedDomainDto AddTransferedDomain(TransferedDomainDto inputDto)
        {
            return null;
        }

        /// <summary>
        /// The transfer is identified by transferId, while apiUserId identifies the user the
        /// deletion is carried out for.
        /// </summary>
        public StatusDto DeleteTransferedDomain(int transferId, int apiUserId)
        {
            return null;
        }

        public TransferedDomainDto GetTransferedDomainDetails(int domainId)
        {
            return null;
        }

    }
}
