using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Models.Emails;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using EmailEntity = BRARENEX.DAL.Email;
namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    /// <summary>
    /// The panel's outgoing mail: a template of the owner (else the host's default of that name)
    /// filled with the mail's data, sent through the owner's delivery settings (else the host's)
    /// over SMTP, and kept in the sent-mail log, sent or not.
    /// </summary>
    public class EmailHelperTransaction : TransactionBase, IEmailHelperTransaction
    {
        private IErrorLogTransaction _errorLogTransaction;
        private IEmailTemplateTransaction _emailTemplateTransaction;
        private IEmailsTransaction _emailsTransaction;
        private IUserTransaction _userTransaction;
        private IHcConfigurationsTransaction _configurationsTransaction;
        /// <summary>
        /// The transactions this one works with; each is the container's unless one is set.
        /// </summary>
        public IEmailTemplateTransaction EmailTemplatesTransaction
        {
            get { return _emailTemplateTransaction ?? (_emailTemplateTransaction = ResolveType<IEmailTemplateTransaction>()); }
            set { _emailTemplateTransaction = value; }
        }
        public IEmailsTransaction EmailTransaction
        {
            get { return _emailsTransaction ?? (_emailsTransaction = ResolveType<IEmailsTransaction>()); }
            set { _emailsTransaction = value; }
        }
        public IUserTransaction UsersTransaction
        {
            get { return _userTransaction ?? (_userTransaction = ResolveType<IUserTransaction>()); }
            set { _userTransaction = value; }
        }
        public IHcConfigurationsTransaction ConfigurationsTransaction
        {
            get { return _configurationsTransaction ?? (_configurationsTransaction = ResolveType<IHcConfigurationsTransaction>()); }
            set { _configurationsTransaction = value; }
        }
        /// <summary>
        /// Sends the template to the user with that id; false when there is no such user or the
        /// mail was not sent.
        /// </summary>
        public bool SendEmail(string emailTemplateName, int userId, object mailData, int ownerId = 0)
        {
            var userDetails = UsersTransaction.GetUserDetails(userId);
            return userDetails != null && SendEmail(emailTemplateName, userDetails, mailData, ownerId);
        }
        /// <summary>
        /// Sends the template to the user's address for the owner (the user's owner when none is
        /// given) and logs it; true when the SMTP server took it. A template that neither the owner
        /// nor the host has is not sent.
        /// </summary>
        public bool SendEmail(string emailTemplateName, UserDto userDetails, object mailData, int ownerId = 0)
        {
            if (ownerId == 0)
            {
                ownerId = userDetails.OwnerId;
            }

            EmailTemplate template;
            EmailDeliverySettings delivery;
            MailSettings settings;
            using (var scope = new UnitOfWorkScope())
            {
                template = scope.Repository<EmailTemplate>().FindBy(t => t.SystemName == emailTemplateName)
                    .OrderBy(t => t.UserId == ownerId ? 0 : 1).ThenBy(t => t.UserId).FirstOrDefault();
                delivery = scope.Repository<EmailDeliverySettings>().GetAll()
                    .OrderBy(d => d.UserId == ownerId ? 0 : 1).ThenBy(d => d.UserId).FirstOrDefault();
                settings = scope.Repository<MailSettings>()
                    .FirstOrDefault(s => s.TemplateSystemName == emailTemplateName && s.UserId == ownerId && s.ToThisUser == 0);
            }
            if (template == null || delivery == null)
            {
                return false;
            }

            var email = new EmailDto
            {
                OwnerId = ownerId,
                EmailTemplateId = template.EmailTemplateId,
                EmailType = template.SystemName,
                ToAddress = userDetails.EmailAddress,
                FromEmailAddress = delivery.FromAddress,
                CcAddress = settings == null ? null : settings.CCTo,
                EMailSubject = ReplaceTempleteTags(template.Subject, userDetails.UserId, mailData),
                EmailBody = ReplaceTempleteTags(template.Body, userDetails.UserId, mailData)
            };
            Deliver(email, delivery);
            Record(EmailTransaction, email);
            return email.EmailStatus;
        }
        /// <summary>
        /// Sends the alert through the host's delivery settings: the host's template whose system
        /// name is the alert's Action, else its subject with its fields' values as the text, each
        /// field's tag replaced by its value; an alert without an address is not sent.
        /// </summary>
        public bool SendEmail(EmailHelperDto emailHelperDto, bool logEmail)
        {
            if (string.IsNullOrWhiteSpace(emailHelperDto.Email))
            {
                return false;
            }

            EmailTemplate template;
            EmailDeliverySettings delivery;
            using (var scope = new UnitOfWorkScope())
            {
                template = scope.Repository<EmailTemplate>().FindBy(t => t.SystemName == emailHelperDto.Action)
                    .OrderBy(t => t.UserId).FirstOrDefault();
                delivery = scope.Repository<EmailDeliverySettings>().GetAll().OrderBy(d => d.UserId).FirstOrDefault();
            }
            if (delivery == null)
            {
                return false;
            }

            var fields = emailHelperDto.DynamicFieldsDictionary ?? new System.Collections.Generic.Dictionary<string, string>();
            var subject = new StringBuilder(template == null ? emailHelperDto.Subject : template.Subject);
            var body = new StringBuilder(template == null ? string.Join("<br />", fields.Values) : template.Body);
            foreach (var field in fields)
            {
                subject.Replace(field.Key, field.Value);
                body.Replace(field.Key, field.Value);
            }

            var email = new EmailDto
            {
                OwnerId = delivery.UserId,
                EmailTemplateId = template == null ? 0 : template.EmailTemplateId,
                EmailType = emailHelperDto.Action,
                ToAddress = emailHelperDto.Email,
                FromEmailAddress = delivery.FromAddress,
                EMailSubject = subject.ToString(),
                EmailBody = body.ToString()
            };
            Deliver(email, delivery);
            if (logEmail)
            {
                Record(EmailTransaction, email);
            }
            return email.EmailStatus;
        }
        /// <summary>
        /// Sends the renewal reminder as an alert email (the host's template "O365RenewReminder", else the
        /// subscription's message with its fields), kept in the sent-mail log; one without an address is not sent.
        /// </summary>
        public bool SendRenewReminder(string firstName, string lastName, string email, string subscriptionName, string renewMessage, int quantity)
        {
            return SendEmail(new EmailHelperDto
            {
                Subject = "Office 365 subscription renewal: " + subscriptionName,
                Action = "O365RenewReminder",
                Email = email,
                DynamicFieldsDictionary = new System.Collections.Generic.Dictionary<string, string>
                {
                    { "{{first_name}}", firstName },
                    { "{{last_name}}", lastName },
                    { "{{subscription_name}}", subscriptionName },
                    { "{{renew_message}}", renewMessage },
                    { "{{quantity}}", quantity.ToString() }
                }
            }, true);
        }

        /// <summary>
        /// Keeps the email in the sent-mail log (which takes a new email as not yet sent), then
        /// records whether and when it went out, or why not.
        /// </summary>
        internal static void Record(IEmailsTransaction emails, EmailDto email)
        {
            var delivered = email.EmailStatus;
            var sentDate = email.SentDate;
            var error = email.EmailErrorDescription;
            emails.AddUpdateEmail(email);

            using (var scope = new UnitOfWorkScope())
            {
                var logged = scope.Repository<EmailEntity>().GetById(email.EmailId);
                logged.Sent = delivered;
                logged.DateSent = delivered ? sentDate : (DateTime?)null;
                logged.EmailErrorDescription = error;
                scope.Repository<EmailEntity>().Update(logged);
                scope.Commit();
            }
            email.EmailStatus = delivered;
            email.SentDate = sentDate;
            email.EmailErrorDescription = error;
        }
        /// <summary>
        /// Sends a logged email again through its owner's delivery settings (else the host's) and
        /// records the try: sent or not, when, how many tries, and the error.
        /// </summary>
        public StatusDto ResendEmail(int emailId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var logged = scope.Repository<EmailEntity>().GetById(emailId);
                if (logged == null)
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = "NotFound", ErrorDesc = string.Format("The email {0} was not found.", emailId) };
                }
                var delivery = scope.Repository<EmailDeliverySettings>().GetAll()
                    .OrderBy(d => d.UserId == logged.OwnerId ? 0 : 1).ThenBy(d => d.UserId).FirstOrDefault();

                var email = new EmailDto
                {
                    ToAddress = logged.ToAddress,
                    FromEmailAddress = logged.FromEmailAddress,
                    CcAddress = logged.CcAddress,
                    BccAddress = logged.BccAddress,
                    EMailSubject = logged.EMailSubject,
                    EmailBody = logged.EmailBody
                };
                if (delivery == null)
                {
                    email.EmailErrorDescription = "No mail delivery settings.";
                }
                else
                {
                    Deliver(email, delivery);
                }

                logged.Sent = email.EmailStatus;
                logged.DateSent = email.EmailStatus ? email.SentDate : logged.DateSent;
                logged.EmailErrorDescription = email.EmailErrorDescription;
                logged.RetryCount++;
                scope.Repository<EmailEntity>().Update(logged);
                scope.Commit();

                return new StatusDto
                {
                    IsSuccess = email.EmailStatus,
                    StatusCode = email.EmailStatus ? "Success" : "NotSent",
                    ErrorDesc = email.EmailErrorDescription,
                    StatusDetail = emailId.ToString()
                };
            }
        }
        /// <summary>
        /// Sends the email over SMTP with the delivery settings (server, port, SSL, login); the
        /// email keeps the settings it went with, whether it was sent and when, or the error.
        /// </summary>
        private static void Deliver(EmailDto email, EmailDeliverySettings delivery)
        {
            email.SmtpServer = delivery.SmtpServer;
            email.SmtpPort = delivery.SmtpPort;
            email.EnableSsl = delivery.EnableSsl;
            email.SmtpAuthentication = delivery.SmtpAuthentication;
            email.AuthUser = delivery.AuthUser;
            email.AuthPassword = delivery.AuthPassword;
            email.FromAddress = delivery.FromAddress;
            if (string.IsNullOrEmpty(email.FromEmailAddress))
            {
                email.FromEmailAddress = delivery.FromAddress;
            }
            Deliver(email);
        }
        /// <summary>
        /// Sends the email over SMTP with the delivery settings it carries; it keeps whether it was
        /// sent and when, or the error.
        /// </summary>
        internal static void Deliver(EmailDto email)
        {
            try
            {
                using (var message = new MailMessage())
                {
                    message.From = new MailAddress(email.FromEmailAddress);
                    AddAddresses(message.To, email.ToAddress);
                    AddAddresses(message.CC, email.CcAddress);
                    AddAddresses(message.Bcc, email.BccAddress);
                    message.Subject = email.EMailSubject;
                    message.Body = email.EmailBody;
                    message.IsBodyHtml = true;
                    using (var client = new SmtpClient(email.SmtpServer, email.SmtpPort))
                    {
                        client.EnableSsl = email.EnableSsl;
                        if (email.SmtpAuthentication)
                        {
                            client.Credentials = new NetworkCredential(email.AuthUser, email.AuthPassword);
                        }
                        client.Send(message);
                    }
                }
                email.EmailStatus = true;
                email.SentDate = DateTime.UtcNow;
                email.EmailErrorDescription = null;
            }
            catch (Exception ex)
            {
                email.EmailStatus = false;
                email.EmailErrorDescription = ex.Message;
                LogHelper.Logger.Error(ex, "The email to " + email.ToAddress + " was not sent.");
            }
        }
        /// <summary>
        /// Adds the addresses of a list separated by ; or , (none when it is empty).
        /// </summary>
        private static void AddAddresses(MailAddressCollection addresses, string list)
        {
            foreach (var address in (list ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!string.IsNullOrWhiteSpace(address))
                {
                    addresses.Add(address.Trim());
                }
            }
        }
        private string GetEmailSettingByStoreId(int id)
        {
            return null;
        }
        private int GetLocalCustomerId(string emailAddress)
        {
            return 0;
        }
        /// <summary>
        /// Fills the model's tags in the text: a simple tag takes the property's value; a complex
        /// tag marks a section (from its Start to its End marker) that a true flag keeps and a
        /// false one drops, that an object fills with its own tags, and that a list repeats for
        /// each of its items. A section whose value is null is dropped.
        /// </summary>
        private StringBuilder ResplaceparamterByPropertiesName(StringBuilder sb, object model, string rootModelName)
        {
            if (model == null)
            {
                return sb;
            }

            foreach (var property in model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var simple = property.GetCustomAttribute<SimpleEmailTag>();
                if (simple != null)
                {
                    sb.Replace(simple.Name, Convert.ToString(property.GetValue(model)));
                    continue;
                }

                var complex = property.GetCustomAttribute<ComplexEmailTag>();
                if (complex == null)
                {
                    continue;
                }

                var text = sb.ToString();
                var start = text.IndexOf(complex.Start, StringComparison.Ordinal);
                var end = start < 0 ? -1 : text.IndexOf(complex.End, start + complex.Start.Length, StringComparison.Ordinal);
                if (end < 0)
                {
                    continue;
                }

                var section = text.Substring(start + complex.Start.Length, end - start - complex.Start.Length);
                var value = property.GetValue(model);
                string filled;
                if (value == null || value is bool && !(bool)value)
                {
                    filled = string.Empty;
                }
                else if (value is bool)
                {
                    filled = section;
                }
                else if (value is IEnumerable && !(value is string))
                {
                    var items = new StringBuilder();
                    foreach (var item in (IEnumerable)value)
                    {
                        items.Append(ResplaceparamterByPropertiesName(new StringBuilder(section), item, property.Name));
                    }
                    filled = items.ToString();
                }
                else
                {
                    filled = ResplaceparamterByPropertiesName(new StringBuilder(section), value, property.Name).ToString();
                }

                sb.Clear().Append(text.Substring(0, start)).Append(filled).Append(text.Substring(end + complex.End.Length));
            }
            return sb;
        }
        private string GetSAssignedUserProfileImagePath(string imagePath)
        {
            return null;
        }
        private string ReplaceAttributeStatement(StringBuilder result, string rootModelName, string functionPart)
        {
            return null;
        }
        /// <summary>
        /// The template's text with the mail data's tags filled (see ResplaceparamterByPropertiesName).
        /// </summary>
        public string ReplaceTempleteTags(string templeteBody, int userId, object mailData)
        {
            return ResplaceparamterByPropertiesName(new StringBuilder(templeteBody ?? string.Empty), mailData, string.Empty).ToString();
        }

        /// <summary>
        /// Sends the template named after the code to the user, with its login name as mail data (no password).
        /// </summary>
        public bool SendTextEmailByCodeAndUser(EnumTextTemplateCode code, EnumTextTemplateType type, int userId, string toEmail = null)
        {
            var userDetails = UsersTransaction.GetUserDetails(userId);
            return userDetails != null && SendEmail(code.ToString(), userDetails, new Emails.UserPassword { LoginName = userDetails.UserName, SendPassword = false });
        }
    }
}
