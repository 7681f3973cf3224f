using System;
using AutoMapper;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Provisioning.Endpoints.Queries;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class ExchangeBaseTransaction : ServicesBaseTransaction
    {
        /// <summary>
        /// Returns null when the domain lookup fails or yields no domain data, and throws when the
        /// list lookup fails.
        /// </summary>
        protected ExchangeMailDomain GetMailDomainDetail(string maildomainName, int ownerId)
        {
            BRARENEX.Workflow.Apis.Models.Response mailDomainresponse = GetMailDomain(maildomainName, ownerId);

            if (mailDomainresponse.StatusType == BRARENEX.Workflow.Apis.Utilities.Common.StatusType.SUCCESS)
            {
                // The list lookup only gates success; its data is never read. A failure here
                // throws, while a failed single-domain lookup falls through to null.
                BRARENEX.Workflow.Apis.Models.Response mailDomainListResponse = new ExchangeMailDomainTransaction().GetExchangeMailDomains(ownerId);   

                if (mailDomainListResponse.StatusType != BRARENEX.Workflow.Apis.Utilities.Common.StatusType.SUCCESS)
                {
                    throw new InvalidOperationException("Workflow.GetMailDomainDetail call failed: " + mailDomainListResponse.StatusText);
                }

                // Always true at this point, because any non-success list response has already
                // thrown above.
                if (mailDomainListResponse.StatusType == BRARENEX.Workflow.Apis.Utilities.Common.StatusType.SUCCESS)
                {
                    // The domain detail is read from the first item of the single-domain lookup,
                    // not from the list response. An empty DataList throws here instead of
                    // returning null.
                    var exchangeMailDomain = mailDomainresponse.ResultFiled.DataList[0] as GetExchangeMailDomainResult;
                    if (exchangeMailDomain != null && exchangeMailDomain.ExchangeDomains != null)
                    {
                        ExchangeMailDomain exchMailDomain = new ExchangeMailDomain();

                        exchMailDomain.DomainName = exchangeMailDomain.ExchangeDomains.MailDomain;
                        exchMailDomain.AccountName = exchangeMailDomain.ExchangeDomains.AccountName;
                        exchMailDomain.Password = exchangeMailDomain.ExchangeDomains.AccountPassword;

                        return exchMailDomain;
                    }
                }
            }
            return null;
        }

        protected Organization GetOrganizationDetail(int organizationId)
        {
            BRARENEX.Workflow.Apis.Models.Response organizationresponse = GetOrganization(organizationId);

            if (organizationresponse.StatusType == BRARENEX.Workflow.Apis.Utilities.Common.StatusType.SUCCESS)
            {
                return organizationresponse.ResultFiled.DataObject as Organization;
            }
            return null;
        }

        protected Country GetCountryDetail(int countryId)
        {
            BRARENEX.Workflow.Apis.Models.Response countryResponse = GetCountryById(countryId);

            if (countryResponse.StatusType == BRARENEX.Workflow.Apis.Utilities.Common.StatusType.SUCCESS)
            {
                return countryResponse.ResultFiled.DataObject as Country;
            }
            return null;
        }
        
        protected Int32 GetCountryId(string countryName)
        {
            BRARENEX.Workflow.Apis.Models.Response countryResponse = GetCountryByCommonName(countryName);

            // The type test keeps the cast below from yielding null, so CountryId is only read
            // from an actual Country.
            if (countryResponse.StatusType == BRARENEX.Workflow.Apis.Utilities.Common.StatusType.SUCCESS &&
                countryResponse.ResultFiled.DataObject is Country)
            {
                Country countryById = countryResponse.ResultFiled.DataObject as Country;

                return countryById.CountryId;
            }
            // Zero signals "not found" and must not be treated as a real country id by callers.
            return 0;
        }

        protected Int32 GetCountryIdByAbbreviation(string abbreviation)
        {
            BRARENEX.Workflow.Apis.Models.Response countryResponse = GetCountryByAbbreviation(abbreviation);

            if (countryResponse.StatusType == BRARENEX.Workflow.Apis.Utilities.Common.StatusType.SUCCESS &&
                countryResponse.ResultFiled.DataObject is Country)
            {
                Country countryById = countryResponse.ResultFiled.DataObject as Country;

                return countryById.CountryId;
            }
            // Returns zero on failure or on a non-Country result, the same as GetCountryId.
            return 0;
        }

        protected OrganizationalUnitPathDto GetOuPath(string subOu, int organizationId)
        {
            BRARENEX.Workflow.Apis.Models.Response ouPathResponse = GetOuPaths(subOu, organizationId);

            if (ouPathResponse.StatusType == BRARENEX.Workflow.Apis.Utilities.Common.StatusType.SUCCESS)
            {
                return ouPathResponse.ResultFiled.DataObject as OrganizationalUnitPathDto;
            }
            return null;
        }

        /// <summary>
        /// Strict comparison: a mailbox size equal to cResourcesMailboxSize is rejected, so the
        /// limit itself is never allowed. For example, 50 against 50 returns false, while 49
        /// against 50 returns true.
        /// </summary>
        protected bool IsCResourceAllowed(int mailboxSize, int cResourcesMailboxSize)
        {
            return mailboxSize < cResourcesMailboxSize;
        }
    }
}
