/*
 * Manages email templates and their tags, each user's mail settings per template, and each user's
 * SMTP delivery settings, with a test send. Every public method except SendMail opens its own
 * UnitOfWorkScope, reads or writes through its repositories and commits before it returns a DTO or
 * status. The two ToDto overloads map templates for the search, the details and the settings list.
 * SaveMailSettings and SaveAdvanceMailSettings both go through Save, which upserts a MailSettings
 * row keyed by owner, recipient user and template system name. SendMail sends with the settings
 * passed in, then logs the mail through EmailHelperTransaction.
 */
namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using AutoMapper;
    using Common.Constants;
    using BRARENEX.DAL.Core;
    using BRARENEX.DAL.Entities;
    using BRARENEX.Workflow.Apis.Models.Emails;
    using BRARENEX.Workflow.Apis.Models.MailSetting;
    using BRARENEX.Workflow.Apis.Transactions.Helper;
    using BRARENEX.Workflow.Apis.Transactions.Interfaces;
    using BRARENEX.Workflow.Services;
    using Models.EmailTemplates;
    using Models.Shared;
    using Newtonsoft.Json;
    using System.Net.Mail;
    using DAL;

    /// <summary>
    /// The email templates (their bodies and tags), the mail settings of each template (who gets
    /// it, copies), and the mail delivery (SMTP) settings of each user, with a test send.
    /// </summary>
    public class EmailTemplateTransaction : TransactionBase, IEmailTemplateTransaction
    {
        #region All EmailTemplates

        /// <summary>
        /// The templates that match the search (part of the display name, the owner, the language,
        /// the system name), by display name.
        /// </summary>
        public EmailTemplatesDto GetAllEmailTemplates(
            EmailTemplateSearchDto emailTemplateSearch)
        {
            // The scope is disposed when the block ends, so the query is made into a list before
            // the method returns.
            using (var scope = new UnitOfWorkScope())
            {
                // Each criterion is skipped when its search value is empty or 0. The display name
                // is a case-insensitive substring match, so "inv" finds "New Invoice", and a null
                // display name is treated as empty. The system name must match exactly. Tags are
                // left null in the results.
                var templates = scope.Repository<EmailTemplate>().FindBy(t =>
                        (string.IsNullOrEmpty(emailTemplateSearch.DisplayName) || (t.DisplayName ?? string.Empty).IndexOf(emailTemplateSearch.DisplayName, StringComparison.OrdinalIgnoreCase) >= 0)
                        && (emailTemplateSearch.UserId == 0 || t.UserId == emailTemplateSearch.UserId)
                        && (emailTemplateSearch.LanguageId == 0 || t.LanguageId == emailTemplateSearch.LanguageId)
                        && (string.IsNullOrEmpty(emailTemplateSearch.SystemName) || t.SystemName == emailTemplateSearch.SystemName))
                    .OrderBy(t => t.DisplayName).Select(t => ToDto(t, null)).ToList();
                // TotalRecords is the count of the returned list, since there is no paging.
                return new EmailTemplatesDto { IsSuccess = true, EmailTemplateList = templates, TotalRecords = templates.Count };
            }
        }
        #endregion

        #region Update Email Template

        /// <summary>
        /// Saves the template's body (and its display name and subject when they are given).
        /// </summary>
        public StatusDto UpdateEmailTemplate(
            EmailTemplateDto emailTemplate)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var template = scope.Repository<EmailTemplate>().GetById(emailTemplate.EmailTemplateId);
                if (template == null)
                {
                    // The method returns before any change or commit, so nothing is saved.
                    return NotFound(emailTemplate.EmailTemplateId);
                }
                // The body is always overwritten, even with null. A null subject keeps the stored
                // one while an empty subject clears it. A null or empty display name keeps the
                // stored one.
                template.Body = emailTemplate.Body;
                if (emailTemplate.Subject != null)
                {
                    template.Subject = emailTemplate.Subject;
                }
                if (!string.IsNullOrEmpty(emailTemplate.DisplayName))
                {
                    template.DisplayName = emailTemplate.DisplayName;
                }
                scope.Repository<EmailTemplate>().Update(template);
                scope.Commit();
                // StatusDetail carries the template id as text.
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = template.EmailTemplateId.ToString() };
            }
        }
        #endregion

        #region Delete Email Template
        /// <summary>
        /// Removes the template and every tag row that points at it, all in one commit.
        /// </summary>
        public StatusDto DeleteEmailTemplate(
            int emailTemplateId,
            int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var template = scope.Repository<EmailTemplate>().GetById(emailTemplateId);
                if (template == null)
                {
                    return NotFound(emailTemplateId);
                }
                // ToList loads the tags first, so the loop does not enumerate the query while rows
                // are being deleted.
                foreach (var tag in scope.Repository<EmailTag>().FindBy(t => t.EmailTemplateId == emailTemplateId).ToList())
                {
                    scope.Repository<EmailTag>().Delete(tag);
                }
                scope.Repository<EmailTemplate>().Delete(template);
                scope.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = emailTemplateId.ToString() };
            }
        }
        #endregion

        #region Get Email Template Details

        /// <summary>
        /// The template with the tags its body may hold.
        /// </summary>
        public EmailTemplateDto GetMailTemplateDetails(
            int emailTemplateId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var template = scope.Repository<EmailTemplate>().GetById(emailTemplateId);
                if (template == null)
                {
                    // Returns null rather than a failed status, so callers must check for null.
                    return null;
                }
                // Only the tags of this template are loaded, projected straight into DTOs.
                var tags = scope.Repository<EmailTag>().FindBy(t => t.EmailTemplateId == emailTemplateId)
                    .Select(t => new EmailTagsDto { EmailTagId = t.EmailTagId, DisplayName = t.DisplayName, SystemName = t.SystemName, ParentName = t.ParentName, TypeItemId = t.TypeItemId })
                    .ToList();
                return ToDto(template, tags);
            }
        }
        #endregion

        #region Mail Setting

        /// <summary>
        /// Each template with the user's mail settings for it (sent by default when the user has
        /// none).
        /// </summary>
        public MailSettingsListDto GetEmailTemplatesSettings(
            MailSettingsSearchDto searchDto)
        {
            // The user id is converted once, so the queries below compare plain ints.
            var userId = Convert.ToInt32(searchDto.UserId);
            using (var scope = new UnitOfWorkScope())
            {
                // The user's saved rows are loaded into memory once, and each template is matched
                // against this list below without another query.
                var saved = scope.Repository<MailSettings>().FindBy(s => s.UserId == userId).ToList();
                // One template is kept per system name: the user's own if there is one, otherwise
                // the one with the lowest UserId. For example, with copies owned by users 0, 5 and
                // 7, user 7 gets theirs and user 9 gets user 0's. Each kept template is paired
                // with the user's general row (ToThisUser 0) for that system name, if there is
                // one.
                var settings = scope.Repository<EmailTemplate>().GetAll()
                    .GroupBy(t => t.SystemName).Select(g => g.OrderBy(t => t.UserId == userId ? 0 : 1).ThenBy(t => t.UserId).First())
                    .OrderBy(t => t.DisplayName)
                    .Select(t => ToDto(t, saved.FirstOrDefault(s => s.TemplateSystemName == t.SystemName && s.ToThisUser == 0), userId))
                    .ToList();
                return new MailSettingsListDto { IsSuccess = true, MailSettings = settings, TotalRecords = settings.Count };
            }
        }

        /// <summary>
        /// Saves each template's settings for the user they name (ToThisUser).
        /// </summary>
        public StatusDto SaveMailSettings(
            MailSettingsListDto mailSettingsList)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // A null list is treated as empty, so the method still commits and reports
                // success.
                foreach (var item in mailSettingsList.MailSettings ?? new List<MailSettingsDto>())
                {
                    // The row's owner is the DTO's ToThisUser, which GetEmailTemplatesSettings
                    // fills with the requesting user, and the recipient is 0. These are the
                    // general rows that GetEmailTemplatesSettings reads back.
                    Save(scope, item.ToThisUser, 0, item);
                }
                // All items are saved in a single commit.
                scope.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success" };
            }
        }

        /// <summary>
        /// Saves the template's settings for each of the users listed.
        /// </summary>
        public StatusDto SaveAdvanceMailSettings(
            AdvanceMailSettingsDto mailSettings)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Each listed user is both owner and recipient of their row. These rows have a
                // nonzero ToThisUser, which GetAdvanceMailSettings filters for.
                foreach (var userId in mailSettings.UsersList ?? new List<int>())
                {
                    // Only the template fields, SendMailToAllUsers and DefaultOn come from the
                    // request. Save copies every field of this DTO onto the row.
                    Save(scope, userId, userId, new MailSettingsDto
                    {
                        TemplateId = mailSettings.TemplateId,
                        TemplateName = mailSettings.TemplateName,
                        TemplateSystemName = mailSettings.TemplateSystemName,
                        SendMailToAllUsers = mailSettings.SendMailsToAllUsers,
                        DefaultOn = mailSettings.DefaultOn
                    });
                }
                scope.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success" };
            }
        }

        /// <summary>
        /// Saves the user's mail delivery (SMTP) settings.
        /// </summary>
        public StatusDto SaveMailDeliverySettings(
            MailDeliverySettingsDto mailSettings)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<EmailDeliverySettings>();
                // Each user has at most one delivery settings row here. If none is found, a new
                // one is created for the user with id 0.
                var settings = repository.FirstOrDefault(s => s.UserId == mailSettings.UserId) ?? new EmailDeliverySettings { UserId = mailSettings.UserId };
                settings.MailDeliveryType = mailSettings.MailDeliveryType;
                settings.SmtpServer = mailSettings.SmtpServer;
                settings.SmtpPort = mailSettings.SmtpPort;
                settings.EnableSsl = mailSettings.EnableSsl;
                settings.SmtpAuthentication = mailSettings.SmtpAuthentication;
                settings.AuthUser = mailSettings.AuthUser;
                settings.AuthPassword = mailSettings.AuthPassword;
                settings.DnsServer = mailSettings.DnsServer;
                settings.FromAddress = mailSettings.FromAddress;
                // An id of 0 means the row is not stored yet, so it is inserted rather than
                // updated.
                if (settings.MailDeliverySettingsId == 0)
                {
                    repository.Insert(settings);
                }
                else
                {
                    repository.Update(settings);
                }
                scope.Commit();
                // The id is read after Commit.
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = settings.MailDeliverySettingsId.ToString() };
            }
        }

        public MailDeliverySettingsDto GetMailDeliverySettings(int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Returns null when the user has no row, not a DTO with IsSuccess false.
                var settings = scope.Repository<EmailDeliverySettings>().FirstOrDefault(s => s.UserId == userId);
                if (settings == null)
                {
                    return null;
                }
                return new MailDeliverySettingsDto
                {
                    IsSuccess = true,
                    MailDeliverySettingsId = settings.MailDeliverySettingsId,
                    UserId = settings.UserId,
                    MailDeliveryType = settings.MailDeliveryType,
                    SmtpServer = settings.SmtpServer,
                    SmtpPort = settings.SmtpPort,
                    EnableSsl = settings.EnableSsl,
                    SmtpAuthentication = settings.SmtpAuthentication,
                    AuthUser = settings.AuthUser,
                    AuthPassword = settings.AuthPassword,
                    DnsServer = settings.DnsServer,
                    FromAddress = settings.FromAddress
                };
            }
        }

        /// <summary>
        /// Sends a test mail to ToEmailAddress with the settings given (not the saved ones) and
        /// keeps it in the sent-mail log.
        /// </summary>
        public StatusDto SendMail(MailDeliverySettingsDto mailSettings)
        {
            // The sender is FromEmailAddress when given, otherwise FromAddress. For example, an
            // empty FromEmailAddress and a FromAddress of a@x send from a@x. The SMTP fields come
            // from the request, not from the stored row.
            var email = new EmailDto
            {
                OwnerId = mailSettings.UserId,
                EmailType = "TestEmail",
                ToAddress = mailSettings.ToEmailAddress,
                FromEmailAddress = string.IsNullOrEmpty(mailSettings.FromEmailAddress) ? mailSettings.FromAddress : mailSettings.FromEmailAddress,
                EMailSubject = "Test email",
                EmailBody = "This is a test email sent with the mail delivery settings of the panel.",
                SmtpServer = mailSettings.SmtpServer,
                SmtpPort = mailSettings.SmtpPort,
                EnableSsl = mailSettings.EnableSsl,
                SmtpAuthentication = mailSettings.SmtpAuthentication,
                AuthUser = mailSettings.AuthUser,
                AuthPassword = mailSettings.AuthPassword,
                FromAddress = mailSettings.FromAddress
            };
            // Delivery comes first and the log second. The status, error and id read below are the
            // values on email after both calls.
            EmailHelperTransaction.Deliver(email);
            EmailHelperTransaction.Record(ResolveType<IEmailsTransaction>(), email);

            // The outcome comes from EmailStatus: true gives Success and false gives NotSent, with
            // the error description passed through.
            return new StatusDto
            {
                IsSuccess = email.EmailStatus,
                StatusCode = email.EmailStatus ? "Success" : "NotSent",
                ErrorDesc = email.EmailErrorDescription,
                StatusDetail = email.EmailId.ToString()
            };
        }

        /// <summary>
        /// The template's settings for each user who has its own (advanced settings); with
        /// defaultOn, only those sent by default.
        /// </summary>
        public MailSettingsListDto GetAdvanceMailSettings(int userId, string templateName, bool defaultOn = false)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // A nonzero ToThisUser leaves out the general rows that SaveMailSettings writes. A
                // userId of 0 returns every user's rows for the template. DefaultOn is only
                // filtered when defaultOn is true.
                var settings = scope.Repository<MailSettings>()
                    .FindBy(s => s.TemplateSystemName == templateName && s.ToThisUser != 0 && (userId == 0 || s.UserId == userId) && (!defaultOn || s.DefaultOn))
                    .Select(s => new MailSettingsDto
                    {
                        TemplateId = s.TemplateId,
                        TemplateName = s.TemplateName,
                        TemplateSystemName = s.TemplateSystemName,
                        SendMailToAllUsers = s.SendMailToAllUsers,
                        SendMailToMe = s.SendMailToMe,
                        CCTo = s.CCTo,
                        ToThisUser = s.ToThisUser,
                        DefaultOn = s.DefaultOn
                    }).ToList();
                return new MailSettingsListDto { IsSuccess = true, MailSettings = settings, TotalRecords = settings.Count };
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Tags stay null in the search results, and GetMailTemplateDetails passes the loaded list.
        /// </summary>
        private static EmailTemplateDto ToDto(EmailTemplate template, IList<EmailTagsDto> tags)
        {
            return new EmailTemplateDto
            {
                IsSuccess = true,
                EmailTemplateId = template.EmailTemplateId,
                DisplayName = template.DisplayName,
                SystemName = template.SystemName,
                Body = template.Body,
                Subject = template.Subject,
                LanguageId = template.LanguageId,
                UserId = template.UserId,
                EmailTags = tags
            };
        }

        /// <summary>
        /// With no saved row the template is sent by default (DefaultOn true), with no copies and
        /// neither send flag set. ToThisUser is the requesting user, which SaveMailSettings later
        /// uses as the row owner.
        /// </summary>
        private static MailSettingsDto ToDto(EmailTemplate template, MailSettings saved, int userId)
        {
            return new MailSettingsDto
            {
                TemplateId = template.EmailTemplateId,
                TemplateName = template.DisplayName,
                TemplateSystemName = template.SystemName,
                SendMailToAllUsers = saved != null && saved.SendMailToAllUsers,
                SendMailToMe = saved != null && saved.SendMailToMe,
                CCTo = saved == null ? null : saved.CCTo,
                ToThisUser = userId,
                DefaultOn = saved == null || saved.DefaultOn
            };
        }

        /// <summary>
        /// Saves the settings of a template for the user (the owner of the row) and the user it
        /// goes to (0 for the template's general settings).
        /// </summary>
        private static void Save(UnitOfWorkScope scope, int userId, int toThisUser, MailSettingsDto item)
        {
            var repository = scope.Repository<MailSettings>();
            // A row is found by owner, recipient and system name together. CrBy is set only when a
            // row is created, so it keeps the creator's id across later updates.
            var settings = repository.FirstOrDefault(s => s.UserId == userId && s.ToThisUser == toThisUser && s.TemplateSystemName == item.TemplateSystemName)
                           ?? new MailSettings { UserId = userId, ToThisUser = toThisUser, CrBy = userId };
            // Every field is overwritten from the DTO, including null CCTo, so a partial DTO
            // clears values it leaves out.
            settings.TemplateId = item.TemplateId;
            settings.TemplateName = item.TemplateName;
            settings.TemplateSystemName = item.TemplateSystemName;
            settings.SendMailToAllUsers = item.SendMailToAllUsers;
            settings.SendMailToMe = item.SendMailToMe;
            settings.CCTo = item.CCTo;
            settings.DefaultOn = item.DefaultOn;
            // Insert or Update is only queued here, and the caller commits once after all its
            // calls.
            if (settings.Id == 0)
            {
                repository.Insert(settings);
            }
            else
            {
                repository.Update(settings);
            }
        }

        /// <summary>
        /// Builds the failure status for a missing template, with the id in the message and no
        /// StatusCode set.
        /// </summary>
        private static StatusDto NotFound(int emailTemplateId)
        {
            return new StatusDto { IsSuccess = false, ErrorCode = "NotFound", ErrorDesc = string.Format("The email template {0} was not found.", emailTemplateId) };
        }

        #endregion
    }
}
