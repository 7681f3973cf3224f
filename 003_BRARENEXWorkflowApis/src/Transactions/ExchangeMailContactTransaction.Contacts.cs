using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The members the public ones run in their unit of work: a mail contact is kept in the
    /// exchangemailcontact table and made on its organization's Exchange server, known there by its
    /// primary address.
    /// </summary>
    public partial class ExchangeMailContactTransaction
    {
        #region Unit of work

        private static UnitOfWorkFactory GetUnitOfWorkFactory()
        {
            return new UnitOfWorkFactory();
        }

        /// <summary>
        /// Opens the units of work of the public members: a scope on the database each.
        /// </summary>
        private sealed class UnitOfWorkFactory
        {
            public UnitOfWorkScope GetUnitOfWork()
            {
                return new UnitOfWorkScope();
            }
        }

        #endregion

        #region Mail contacts

        private ExchangeMailContactDto AddExchangeMailContact(ExchangeMailContactDto mailContactDto, UnitOfWorkScope uow)
        {
            var organization = uow.Repository<Organization>().GetById(mailContactDto.OrganizationId);
            if (organization == null)
            {
                return Refused(mailContactDto, Messages.OrganizationNotFound);
            }
            if (uow.Repository<ExchangeMailContact>().FirstOrDefault(c => c.OrganizationId == organization.OrganizationId && string.Equals(c.ExternalEmailAddress, mailContactDto.ExternalEmailAddress, StringComparison.OrdinalIgnoreCase)) != null)
            {
                return Refused(mailContactDto, Messages.MailContactExists);
            }
            var pdto = new ExchangeContactSettingPDto
            {
                OrganizationName = organization.SystemName,
                OrganizationalUnit = GetOuPath(mailContactDto.SubOU, organization.OrganizationId).OrganizationOuPath,
                Name = mailContactDto.ContactName,
                Alias = mailContactDto.ContactName,
                DisplayName = string.IsNullOrEmpty(mailContactDto.DisplayName) ? mailContactDto.FirstName + " " + mailContactDto.LastName : mailContactDto.DisplayName,
                ExternalEmailAddress = mailContactDto.ExternalEmailAddress,
                PrimarySmtpAddress = mailContactDto.PrimaryEmailAddress
            };
            var made = ExchangeOf(organization, pdto).CreateContact(pdto);
            if (made == null)
            {
                return Refused(mailContactDto, Messages.MailContactExists);
            }
            var contact = new ExchangeMailContact
            {
                OrganizationId = organization.OrganizationId,
                OwnerId = organization.OwnerId,
                ContactName = mailContactDto.ContactName,
                FirstName = mailContactDto.FirstName,
                LastName = mailContactDto.LastName,
                DisplayName = pdto.DisplayName,
                ExternalEmailAddress = mailContactDto.ExternalEmailAddress,
                PrimaryEmailAddress = string.IsNullOrEmpty(pdto.PrimarySmtpAddress) ? made.EmailAddress : pdto.PrimarySmtpAddress,
                DistinguishedName = "CN=" + mailContactDto.ContactName + "," + pdto.OrganizationalUnit,
                HiddenFromAddressLists = mailContactDto.HiddenFromAddressLists,
                AddedBy = mailContactDto.ApiUserId
            };
            uow.Repository<ExchangeMailContact>().Add(contact);
            uow.Commit();
            var added = ToDto(contact, organization);
            added.IsSuccess = true;
            added.Message = Messages.Success;
            return added;
        }

        private ExchangeMailContactsDto GetAllExchangeMailContacts(ExchangeMailContactSearchDto searchDetails, UnitOfWorkScope uow)
        {
            var organization = uow.Repository<Organization>().GetById(searchDetails.OrganizationId);
            var contacts = uow.Repository<ExchangeMailContact>()
                .Where(c => c.OrganizationId == searchDetails.OrganizationId && (searchDetails.OwnerId == 0 || c.OwnerId == searchDetails.OwnerId))
                .Where(c => Matches(c.ContactName, searchDetails.ContactName) && Matches(c.DisplayName, searchDetails.DisplayName)
                            && Matches(c.PrimaryEmailAddress, searchDetails.PrimaryEmailAddress) && Matches(c.ExternalEmailAddress, searchDetails.ExternalEmailAddress))
                .OrderBy(c => c.DisplayName)
                .ToList();
            return new ExchangeMailContactsDto
            {
                IsSuccess = true,
                TotalRecords = contacts.Count,
                ContactsList = Page(contacts, searchDetails).Select(c => ToDto(c, organization)).ToList()
            };
        }

        private ExchangeMailContactDto GetExchangeMailContactDetails(int contactId, UnitOfWorkScope uow)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(contactId);
            if (contact == null)
            {
                return Refused(new ExchangeMailContactDto { ExchangeMailContactId = contactId }, Messages.MailContactNotFound);
            }
            var details = ToDto(contact, uow.Repository<Organization>().GetById(contact.OrganizationId));
            details.IsSuccess = true;
            return details;
        }

        private ExchangeMailContactDto UpdateExchangeMailContact(ExchangeMailContactDto mailContactDto, UnitOfWorkScope uow)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(mailContactDto.ExchangeMailContactId);
            if (contact == null)
            {
                return Refused(mailContactDto, Messages.MailContactNotFound);
            }
            var pdto = SettingsOf(contact, uow, out var exchange);
            var answer = mailContactDto.IsDisabled ? exchange.DisableContact(pdto) : exchange.EnableContact(pdto);
            var status = StatusOf(answer);
            if (!status.IsSuccess)
            {
                return Refused(mailContactDto, status.Message);
            }
            contact.IsDisabled = mailContactDto.IsDisabled;
            uow.Repository<ExchangeMailContact>().Update(contact);
            uow.Commit();
            mailContactDto.IsSuccess = true;
            mailContactDto.Message = Messages.Success;
            return mailContactDto;
        }

        private ExchangeRecipientListDto GetMailContactAcceptedSenders(int contactId, UnitOfWorkScope uow)
        {
            return Senders(contactId, uow, (exchange, pdto) => exchange.GetMailContactAcceptedSenders(pdto));
        }

        private StatusDto AddContactAcceptedSenders(ExchangeRecipientListDto contactDet, UnitOfWorkScope uow)
        {
            return ChangeSenders(contactDet, uow, (exchange, pdto, senders) => exchange.AddContactAcceptedSenders(pdto, senders));
        }

        private StatusDto RemoveContactAcceptedSenders(ExchangeRecipientListDto contactDet, UnitOfWorkScope uow)
        {
            return ChangeSenders(contactDet, uow, (exchange, pdto, senders) => exchange.RemoveContactAcceptedSenders(pdto, senders));
        }

        private ExchangeRecipientListDto GetMailContactRejectedSenders(int contactId, UnitOfWorkScope uow)
        {
            return Senders(contactId, uow, (exchange, pdto) => exchange.GetMailContactRejectedSenders(pdto));
        }

        private StatusDto AddContactRejectedSenders(ExchangeRecipientListDto contactDet, UnitOfWorkScope uow)
        {
            return ChangeSenders(contactDet, uow, (exchange, pdto, senders) => exchange.AddContactRejectedSenders(pdto, senders));
        }

        private StatusDto RemoveContactRejectedSenders(ExchangeRecipientListDto contactDet, UnitOfWorkScope uow)
        {
            return ChangeSenders(contactDet, uow, (exchange, pdto, senders) => exchange.RemoveContactRejectedSenders(pdto, senders));
        }

        private ExchangeMailContactGeneralPropertiesDto GetMailContactGeneralSettings(int contactId, UnitOfWorkScope uow)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(contactId);
            if (contact == null)
            {
                return Refused(new ExchangeMailContactGeneralPropertiesDto { ExchangeMailContactId = contactId }, Messages.MailContactNotFound);
            }
            var pdto = SettingsOf(contact, uow, out var exchange);
            var general = exchange.GetContactGeneralSettings(pdto);
            if (general == null)
            {
                return Refused(new ExchangeMailContactGeneralPropertiesDto { ExchangeMailContactId = contactId }, Messages.Failure);
            }
            return new ExchangeMailContactGeneralPropertiesDto
            {
                IsSuccess = true,
                ExchangeMailContactId = contactId,
                GeneralProfile = new UserGeneralProfileDto
                {
                    FirstName = general.FirstName, LastName = general.LastName, DisplayName = general.DisplayName, Initials = general.Initials,
                    OfficeLocation = general.Office, StreetAddress = general.StreetAddress, ZipCode = general.ZipCode, City = general.City, State = general.State, Notes = general.Notes
                }
            };
        }

        private StatusDto UpdateMailContactGeneralSettings(ExchangeMailContactGeneralPropertiesDto mailContactSettings, UnitOfWorkScope uow)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(mailContactSettings.ExchangeMailContactId);
            if (contact == null)
            {
                return Refused(Messages.MailContactNotFound);
            }
            var profile = mailContactSettings.GeneralProfile ?? new UserGeneralProfileDto();
            var pdto = SettingsOf(contact, uow, out var exchange);
            var status = StatusOf(exchange.UpdateContactGeneralSettings(pdto, new ExchGeneralPropertiesPDto
            {
                FirstName = profile.FirstName, LastName = profile.LastName, DisplayName = profile.DisplayName, Initials = profile.Initials,
                Office = profile.OfficeLocation, StreetAddress = profile.StreetAddress, ZipCode = profile.ZipCode, City = profile.City, State = profile.State,
                Notes = profile.Notes, EmailAddress = contact.ExternalEmailAddress
            }));
            if (status.IsSuccess)
            {
                contact.FirstName = profile.FirstName;
                contact.LastName = profile.LastName;
                contact.DisplayName = string.IsNullOrEmpty(profile.DisplayName) ? contact.DisplayName : profile.DisplayName;
                uow.Repository<ExchangeMailContact>().Update(contact);
                uow.Commit();
            }
            return status;
        }

        private ExchangeMailContactAdvancedPropertiesDto GetMailContactAdvanceedSettings(int contactId, UnitOfWorkScope uow)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(contactId);
            if (contact == null)
            {
                return Refused(new ExchangeMailContactAdvancedPropertiesDto { ExchangeMailContactId = contactId }, Messages.MailContactNotFound);
            }
            var pdto = SettingsOf(contact, uow, out var exchange);
            var advanced = exchange.GetContactAdvancedSettings(pdto) ?? new ExchAdvancePropertiesPDto { HideFromAddressBook = contact.HiddenFromAddressLists, MaximumRecipients = contact.MaximumRecipients, MaxIncomingMsgSize = contact.MaxReceiveSize };
            return new ExchangeMailContactAdvancedPropertiesDto
            {
                IsSuccess = true,
                ExchangeMailContactId = contactId,
                DisplayName = contact.DisplayName,
                ExternalEmailAddress = contact.ExternalEmailAddress,
                HiddenFromAddressLists = advanced.HideFromAddressBook,
                MaximumRecipients = advanced.MaximumRecipients,
                MaxReceiveSize = advanced.MaxIncomingMsgSize
            };
        }

        private StatusDto UpdateMailContactAdvancedSettings(ExchangeMailContactAdvancedPropertiesDto mailContactSettings, UnitOfWorkScope uow)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(mailContactSettings.ExchangeMailContactId);
            if (contact == null)
            {
                return Refused(Messages.MailContactNotFound);
            }
            var pdto = SettingsOf(contact, uow, out var exchange);
            var status = StatusOf(exchange.UpdateContactAdvancedSettings(pdto, new ExchAdvancePropertiesPDto
            {
                HideFromAddressBook = mailContactSettings.HiddenFromAddressLists,
                MaximumRecipients = mailContactSettings.MaximumRecipients,
                MaxIncomingMsgSize = mailContactSettings.MaxReceiveSize
            }));
            if (status.IsSuccess)
            {
                contact.HiddenFromAddressLists = mailContactSettings.HiddenFromAddressLists;
                contact.MaximumRecipients = mailContactSettings.MaximumRecipients;
                contact.MaxReceiveSize = mailContactSettings.MaxReceiveSize;
                uow.Repository<ExchangeMailContact>().Update(contact);
                uow.Commit();
            }
            return status;
        }

        private RecipientEmailAddressesDto GetContactEmailAddresses(int contactId, UnitOfWorkScope uow)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(contactId);
            if (contact == null)
            {
                return Refused(new RecipientEmailAddressesDto { RecipientId = contactId }, Messages.MailContactNotFound);
            }
            var pdto = SettingsOf(contact, uow, out var exchange);
            var addresses = exchange.GetContactEmailAddresses(pdto);
            return new RecipientEmailAddressesDto
            {
                IsSuccess = addresses != null,
                RecipientId = contactId,
                EmailAddresses = (addresses?.EmailAddresses ?? new List<string>())
                    .Select(a => new RecipientEmailAddressDto { EmailAddress = a, IsPrimary = string.Equals(a, addresses.PrimaryEmailAddress, StringComparison.OrdinalIgnoreCase) })
                    .ToList()
            };
        }

        private StatusDto AddContactEmailAddress(AddRecipientEmailAddressDto contactDet, UnitOfWorkScope uow)
        {
            return ChangeAddress(contactDet.RecipientId, contactDet.EmailAddress, uow, (exchange, pdto) => exchange.AddContactEmailAddress(pdto));
        }

        private StatusDto RemoveContactEmailAddress(DeleteRecipientEmailAddressDto contactDet, UnitOfWorkScope uow)
        {
            return ChangeAddress(contactDet.RecipientId, contactDet.EmailAddress, uow, (exchange, pdto) => exchange.RemoveContactEmailAddress(pdto));
        }

        private StatusDto SetContactPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet, UnitOfWorkScope uow)
        {
            var status = ChangeAddress(contactDet.RecipientId, contactDet.EmailAddress, uow, (exchange, pdto) => exchange.SetContactPrimaryEmailAddress(pdto));
            if (status.IsSuccess)
            {
                var contact = uow.Repository<ExchangeMailContact>().GetById(contactDet.RecipientId);
                contact.PrimaryEmailAddress = contactDet.EmailAddress;
                uow.Repository<ExchangeMailContact>().Update(contact);
                uow.Commit();
            }
            return status;
        }

        /// <summary>
        /// The external address is where the contact's mail goes: it is kept, and the organization's
        /// general properties of the contact on the Exchange server carry it.
        /// </summary>
        private StatusDto SetContactExternalEmailAddress(SetRecipientPrimaryEmailAddressDto contactDet, UnitOfWorkScope uow)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(contactDet.RecipientId);
            if (contact == null)
            {
                return Refused(Messages.MailContactNotFound);
            }
            var pdto = SettingsOf(contact, uow, out var exchange);
            var general = exchange.GetContactGeneralSettings(pdto) ?? new ExchGeneralPropertiesPDto { DisplayName = contact.DisplayName };
            general.EmailAddress = contactDet.EmailAddress;
            var status = StatusOf(exchange.UpdateContactGeneralSettings(pdto, general));
            if (status.IsSuccess)
            {
                contact.ExternalEmailAddress = contactDet.EmailAddress;
                uow.Repository<ExchangeMailContact>().Update(contact);
                uow.Commit();
            }
            return status;
        }

        private StatusDto DeleteMailContact(int contactId, int apiUserId, UnitOfWorkScope uow)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(contactId);
            if (contact == null)
            {
                return Refused(Messages.MailContactNotFound);
            }
            var pdto = SettingsOf(contact, uow, out var exchange);
            var status = StatusOf(exchange.DeleteContact(pdto));
            if (status.IsSuccess)
            {
                uow.Repository<ExchangeMailContact>().Delete(contact);
                uow.Commit();
            }
            return status;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The contact as the Exchange server knows it (its organization and primary address), and
        /// that server.
        /// </summary>
        private ExchangeContactSettingPDto SettingsOf(ExchangeMailContact contact, UnitOfWorkScope uow, out IExchangeServerEndpoint exchange)
        {
            var organization = uow.Repository<Organization>().GetById(contact.OrganizationId);
            var pdto = new ExchangeContactSettingPDto
            {
                OrganizationName = organization.SystemName,
                OrganizationalUnit = organization.OUPath,
                Name = contact.ContactName,
                DisplayName = contact.DisplayName,
                PrimarySmtpAddress = contact.PrimaryEmailAddress,
                ExternalEmailAddress = contact.ExternalEmailAddress,
                IsDisabled = contact.IsDisabled
            };
            exchange = ExchangeOf(organization, pdto);
            return pdto;
        }

        private ExchangeRecipientListDto Senders(int contactId, UnitOfWorkScope uow, Func<IExchangeServerEndpoint, ExchangeContactSettingPDto, ExchangeRecipientListPDto> read)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(contactId);
            if (contact == null)
            {
                return Refused(new ExchangeRecipientListDto { RecipientId = contactId }, Messages.MailContactNotFound);
            }
            var pdto = SettingsOf(contact, uow, out var exchange);
            var senders = read(exchange, pdto)?.Recipients ?? new Dictionary<string, string>();
            return new ExchangeRecipientListDto
            {
                IsSuccess = true,
                RecipientId = contactId,
                OwnerId = contact.OwnerId,
                ExchangeRecipients = senders.Select(s => new ExchangeRecipientDto { EmailAddress = s.Key, DisplayName = s.Value }).ToList()
            };
        }

        private StatusDto ChangeSenders(ExchangeRecipientListDto contactDet, UnitOfWorkScope uow, Func<IExchangeServerEndpoint, ExchangeContactSettingPDto, ExchangeRecipientListPDto, StatusPDto> change)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(contactDet.RecipientId);
            if (contact == null)
            {
                return Refused(Messages.MailContactNotFound);
            }
            var pdto = SettingsOf(contact, uow, out var exchange);
            var senders = new ExchangeRecipientListPDto
            {
                Recipients = (contactDet.ExchangeRecipients ?? new List<ExchangeRecipientDto>())
                    .GroupBy(r => r.EmailAddress, StringComparer.OrdinalIgnoreCase)
                    .ToDictionary(g => g.Key, g => g.First().DisplayName ?? g.Key)
            };
            return StatusOf(change(exchange, pdto, senders));
        }

        private StatusDto ChangeAddress(int contactId, string emailAddress, UnitOfWorkScope uow, Func<IExchangeServerEndpoint, ExchangeContactSettingPDto, StatusPDto> change)
        {
            var contact = uow.Repository<ExchangeMailContact>().GetById(contactId);
            if (contact == null)
            {
                return Refused(Messages.MailContactNotFound);
            }
            var pdto = SettingsOf(contact, uow, out var exchange);
            pdto.EmailAddress = emailAddress;
            return StatusOf(change(exchange, pdto));
        }

        internal static ExchangeMailContactDto ToDto(ExchangeMailContact contact, Organization organization)
        {
            return new ExchangeMailContactDto
            {
                ExchangeMailContactId = contact.ExchangeMailContactId,
                OrganizationId = contact.OrganizationId,
                OrganizationName = organization?.Name,
                OwnerId = contact.OwnerId,
                ContactName = contact.ContactName,
                FirstName = contact.FirstName,
                LastName = contact.LastName,
                DisplayName = contact.DisplayName,
                ExternalEmailAddress = contact.ExternalEmailAddress,
                PrimaryEmailAddress = contact.PrimaryEmailAddress,
                DistinguishedName = contact.DistinguishedName,
                ServerRoleId = organization?.ServerRoleId ?? 0,
                HiddenFromAddressLists = contact.HiddenFromAddressLists,
                IsDisabled = contact.IsDisabled,
                MaximumRecipients = contact.MaximumRecipients,
                MaxReceiveSize = contact.MaxReceiveSize
            };
        }

        internal static bool Matches(string value, string filter)
        {
            return string.IsNullOrEmpty(filter) || (value ?? string.Empty).IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #endregion
    }
}
