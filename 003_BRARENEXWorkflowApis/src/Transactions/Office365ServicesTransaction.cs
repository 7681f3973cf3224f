/*
 * Synchronizes Office 365 resources and sends subscription renewal reminders.
 * SyncOffice365Resources runs its steps in a fixed order: it refreshes package data from the
 * subscription SKUs, optionally fetches resources through a provisioning endpoint, and syncs
 * organizations, then subscriptions, users and mail domains. It stops at the first failing step
 * and wraps that step's message in the returned status. SendSubscriptionRenewalNotifications first
 * fills the public collaborator properties from the IoC container. It then reads active
 * organizations, computes days left per subscription and records one outcome line per reminder
 * email.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Extensions;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Helper.Emails;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Microsoft.VisualBasic;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class Office365ServicesTransaction : ServicesBaseTransaction, IOffice365ServicesTransaction
    {
        #region Variables

        /// <summary>
        /// Backing fields for the collaborator properties below.
        /// SendSubscriptionRenewalNotifications overwrites each of them with a freshly resolved
        /// instance, so values set through the setters beforehand do not survive that call.
        /// </summary>
        private IOrganizationTransaction _organizationTransaction;
        private IO365UserTransaction _o365UserTransaction;
        private IExchangeMailDomainTransaction _exchangeMailDomainTransaction;
        private IO365SubscriptionTransaction _o365SubscriptionTransaction;
        private IServersTransaction _serverTransaction;
        private ILicenseTransaction _licenseTransaction;
        private IEndpointsTransaction _endpoints;
        private IEmailHelperTransaction _emailHelperTransaction;
        private Dictionary<string, string> _serverLicenseStatus;

        #endregion

        #region Properties

        public IOrganizationTransaction OrganizationTransaction
        {
            get { return _organizationTransaction; }
            set { _organizationTransaction = value; }
        }

        public IO365UserTransaction Office365UserTransaction
        {
            get { return _o365UserTransaction; }
            set { _o365UserTransaction = value; }
        }

        public IExchangeMailDomainTransaction ExchangeMailDomainTransaction
        {
            get { return _exchangeMailDomainTransaction; }
            set { _exchangeMailDomainTransaction = value; }
        }

        public IO365SubscriptionTransaction O365SubscriptionTransaction
        {
            get { return _o365SubscriptionTransaction; }
            set { _o365SubscriptionTransaction = value; }
        }

        public IServersTransaction ServerTransaction
        {
            get { return _serverTransaction; }
            set { _serverTransaction = value; }
        }

        public ILicenseTransaction LicenseTransaction
        {
            get { return _licenseTransaction; }
            set { _licenseTransaction = value; }
        }

        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints; }
            set { _endpoints = value; }
        }

        public IEmailHelperTransaction EmailHelperTransaction
        {
            get { return _emailHelperTransaction; }
            set { _emailHelperTransaction = value; }
        }

        public Dictionary<string, string> ServerLicenseStatus
        {
            get { return _serverLicenseStatus; }
            set { _serverLicenseStatus = value; }
        }

        public StringBuilder RetMessages;
        #endregion

        #region Public Methods

        /// <summary>
        /// Each stage returns early with the failing stage's message and FailureType copied into
        /// the result. The same orgId is passed to the provisioning fetch and to every sync step.
        /// The logging flag only decides whether the provisioning fetch runs.
        /// </summary>
        public StatusDto SyncOffice365Resources(int apiUserId, bool logging = false, int orgId = 0)
        {
            var result = new StatusDto();
            // Package data is refreshed before anything else. If it fails, no organization,
            // subscription, user or mail domain sync is attempted.
            var error = UpdateOfficePackages();
            if (error.FailureType != ActionStatus.Successful)
            {
                result.BuildSyncResponseDto(error.Message, error.FailureType);
                return result;
            }

            // Starts as a successful status, so when logging is false the check below passes and
            // control goes straight to the organization sync.
            var status = new StatusDto(true);
            if (logging)
            {
                var provisioningEndpoint = new ProvisioningEndpoint();
                status = provisioningEndpoint.GetO365Resources(orgId);
            }

            if (status.FailureType != ActionStatus.Successful)
            {
                result.BuildSyncResponseDto(status.Message, status.FailureType);
                return result;
            }

            status = SyncAllOrganization(orgId);
            if (status.FailureType != ActionStatus.Successful)
            {
                result.BuildSyncResponseDto(status.Message, status.FailureType);
                return result;
            }

            // The || chain short-circuits: a failed subscription sync skips the user and mail
            // domain syncs, and a failed user sync skips the mail domain sync. Any of the three
            // failures yields the same "Subscription Sync failed." text with Error, and the step's
            // own message is dropped.
            if (!SyncOffice365Subscription(orgId).IsSuccess ||
                !SyncOffice365Users(orgId).IsSuccess ||
                !SyncExchangeMailDomains(orgId).IsSuccess)
            {
                result.BuildSyncResponseDto("Subscription Sync failed.", ActionStatus.Error);
                return result;
            }

            result.BuildSyncResponseDto("Office365 Resources Synced successfully.", ActionStatus.Successful);
            return result;
        }

        /// <summary>
        /// Loads every subscription SKU through a transaction resolved from the container and hands
        /// the list to LicensingHelper.UpdatePackages. On success it also updates the notification
        /// portal URL. The unit of work scope is disposed on each of the three exit paths, and each
        /// failure path returns a status built from a fixed message.
        /// </summary>
        private StatusDto UpdateOfficePackages()
        {
            List<O365SubscriptionSkuDto> list = null;
            var unitOfWorkScope = new UnitOfWorkScope();
            try
            {
                // The bool returned by ExecuteWithResolve is discarded. The lambda exists to
                // capture the SKU list into the outer variable.
                IoC.ExecuteWithResolve<bool>((IResolver r) =>
                {
                    list = r.Resolve<IO365SubscriptionTransaction>().GetAllSubscriptionSkus();
                    return true;
                });

                if (!LicensingHelper.UpdatePackages(list))
                {
                    unitOfWorkScope.Dispose();
                    return new StatusDto("Unable to Update office365 packages.");
                }

                // Only the first SKU with Type 1 supplies the licensing portal URL. If no SKU has
                // that type, NotificationsHelper keeps whatever URL it already held.
                var item = list.FirstOrDefault(s => s.Type == 1);
                if (item != null)
                {
                    NotificationsHelper.LicensingPortalUrl = item.LicensingportalURL;
                }

                unitOfWorkScope.Dispose();
                return new StatusDto();
            }
            catch (Exception)
            {
                unitOfWorkScope.Dispose();
                return new StatusDto("Unable to update office 365 packages.");
            }
        }

        /// <summary>
        /// Builds one reminder per subscription of every active organization that expires within
        /// renewDays days (or has already expired) and accumulates a
        /// per-email outcome text in the returned status. The status is Success even when
        /// individual emails fail. Only an exception turns it into an Error, and then only its
        /// message is returned.
        /// </summary>
        public StatusDto SendSubscriptionRenewalNotifications(int hostId, int renewDays)
        {
            var item = "";
            try
            {
                // Each collaborator is resolved and stored in its property before use. Of these,
                // only OrganizationTransaction and EmailHelperTransaction are read later in this
                // method.
                IoC.Execute<IOrganizationTransaction>((r) => OrganizationTransaction = r.Resolve<IOrganizationTransaction>());
                IoC.Execute<IO365UserTransaction>((r) => Office365UserTransaction = r.Resolve<IO365UserTransaction>());
                IoC.Execute<IExchangeMailDomainTransaction>((r) => ExchangeMailDomainTransaction = r.Resolve<IExchangeMailDomainTransaction>());
                IoC.Execute<IO365SubscriptionTransaction>((r) => O365SubscriptionTransaction = r.Resolve<IO365SubscriptionTransaction>());
                IoC.Execute<IServersTransaction>((r) => ServerTransaction = r.Resolve<IServersTransaction>());
                IoC.Execute<ILicenseTransaction>((r) => LicenseTransaction = r.Resolve<ILicenseTransaction>());
                IoC.Execute<IEndpointsTransaction>((r) => Endpoints = r.Resolve<IEndpointsTransaction>());
                IoC.Execute<IEmailHelperTransaction>((r) => EmailHelperTransaction = r.Resolve<IEmailHelperTransaction>());

                // Filters to active organizations and projects them with AutoMapper into
                // O365OrganizationDto, including their subscriptions. The query runs when the loop
                // below enumerates it.
                var mappedOrgsToNotify = OrganizationTransaction.TrackedQueryable.Where(a => a.IsActive).Include(a => a.Subscriptions).ProjectTo<O365OrganizationDto>();
                // Kept as a list of pairs, so every organization is read and mapped before any
                // email is sent in the second loop.
                var subscriptionRenewDetails = new List<KeyValuePair<O365OrganizationDto, List<SubscriptionRenewDetails>>>();

                foreach (var org in mappedOrgsToNotify)
                {
                    // A null subscription still yields a detail with only the organization's
                    // administrator, so every entry produces a reminder attempt with default values.
                    var @from = org.Subscriptions.Select(sub =>
                    {
                        var subscriptionRenewDetail = new SubscriptionRenewDetails { OrgAdminFirstName = org.FirstName, OrgAdminLastName = org.LastName, OrgAdmin = org.EmailAddress };
                        if (sub != null)
                        {
                            subscriptionRenewDetail.SubcriptionExpiry = sub.ExpireDate;
                            subscriptionRenewDetail.SubscriptionName = sub.ResourceName;
                            subscriptionRenewDetail.Quantity = sub.Quantity;
                        }

                        return subscriptionRenewDetail;
                    });

                    subscriptionRenewDetails.Add(new KeyValuePair<O365OrganizationDto, List<SubscriptionRenewDetails>>(org, from.ToList()));
                }
                // Captured once so that every subscription's days left is measured against the
                // same instant.
                var now = DateTime.Now;
                foreach (var kvp in subscriptionRenewDetails)
                {
                    // Organizations whose projected id is 0 get a text entry and produce no
                    // reminders.
                    if (kvp.Key.OrganizationId == 0)
                    {
                        item += String.Format("Cant find organization with id: {0}", kvp.Key.OrganizationId);
                        continue;
                    }

                    foreach (var renewDetails in kvp.Value)
                    {
                        // The tick difference becomes fractional days, and the int cast truncates
                        // toward zero. For example, 2.9 days ahead gives 2, 0.5 days past gives 0
                        // (treated as today), 4.9 days past gives -4, and 5.2 days past gives -5.
                        // With renewDays 7, an expiry 8.2 days ahead gives 8 and is skipped. With
                        // a non-negative renewDays, every expired subscription passes this filter.
                        var daysLeft = (int)new TimeSpan(renewDetails.SubcriptionExpiry.Ticks - now.Ticks).TotalDays;
                        if (daysLeft > renewDays)
                        {
                            continue;
                        }
                        string renewMessage;

                        // At -5 or below the grace-period text is used. From -1 to -4 the text
                        // asks for renewal. Zero and positive values reach the switch.
                        if (daysLeft <= -5)
                        {
                            renewMessage = String.Format("{0} has now expired. End of Grace Period.", renewDetails.SubscriptionName);
                        }
                        else if (daysLeft < 0)
                        {
                            renewMessage = String.Format("License: {0} has now expired. Please Renew ASAP.", renewDetails.SubscriptionName);
                        }
                        else switch (daysLeft)
                        {
                            case 0:
                                renewMessage = String.Format("License: {0} Expires in {1} Days/Today", renewDetails.SubscriptionName, daysLeft);
                                break;
                            default:
                                renewMessage = String.Format("License: {0} Expires in {1} Days/Today", renewDetails.SubscriptionName, daysLeft);
                                break;
                        }

                        // Recipient name and address come from the renew detail: the organization's
                        // administrator, set where the detail is built above.
                        if (EmailHelperTransaction.SendRenewReminder(renewDetails.OrgAdminFirstName, renewDetails.OrgAdminLastName, renewDetails.OrgAdmin,
                            renewDetails.SubscriptionName, renewMessage, renewDetails.Quantity))
                        {
                            item += String.Format("{0}: {1} Email Sent.", renewDetails.OrgAdmin, renewDetails.SubscriptionName);
                            continue;
                        }
                        // A failed send only adds a "NOT Sent" line, and the loop goes on to the
                        // next subscription. One failed email therefore neither stops the others
                        // nor changes the Successful status.
                        item += String.Format("{0}: {1} Email NOT Sent !", renewDetails.OrgAdmin, renewDetails.SubscriptionName);
                    }
                }
                return new StatusDto(item, ActionStatus.Successful);
            }
            catch (Exception exception)
            {
                return new StatusDto(exception.Message, ActionStatus.Error);
            }
        }

        #endregion
    }
}
