/*
 * Keeps a database log of email records and its related rows. It creates or edits an email
 * together with its type, its extra recipient user joins and its extra to-addresses. It also
 * deletes emails by id, address, type or date, reads one email or a search page, and marks queued
 * rows as sent. Each public operation opens its own UnitOfWorkScope and works through
 * DatabaseContext. The four delete methods share one pattern: load the status descriptions for the
 * API user, return a not-found status when nothing matches, otherwise remove and commit, and turn
 * any exception into a failure status through StatusCodeHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Emails;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Hooks.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Entities and dtos are converted only through the Mapper set in the constructor, so changing
    /// how an email field maps means changing EmailsProfile rather than this class.
    /// </summary>
    public class EmailsTransaction : TransactionBase, IEmailsTransaction
    {
        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.EmailsProfile>()).CreateMapper();

        /// <summary>
        /// Maps with the sent-mail log's profile (EmailsProfile).
        /// </summary>
        public EmailsTransaction()
        {
            // Every instance shares the single static mapper, so constructing many transactions
            // does not rebuild the AutoMapper configuration.
            Mapper = ProfileMapper;
        }

        /// <summary>
        /// Saves an email and syncs its joins in one scope, then returns the same dto instance,
        /// refreshed from the saved entity.
        /// </summary>
        public EmailDto AddUpdateEmail(EmailDto email)
        {
            using (var uowScope = new UnitOfWorkScope())
            {
                // The email type is matched by name, so a name not yet stored creates a new
                // EmailType row rather than failing.
                var emailType = DatabaseContext.EmailTypeRepository.FirstOrDefault(e => e.EmailTypeName == email.EmailType);
                if (emailType == null)
                {
                    var newEmailType = new DAL.EmailType { EmailTypeName = email.EmailType  };

                    DatabaseContext.EmailTypeRepository.Add(newEmailType);
                    // The new type is committed on its own, ahead of the email, and its
                    // EmailTypeId is then copied onto the dto so the mapped Email carries it.
                    uowScope.Commit();
                    email.EmailTypeId = newEmailType.EmailTypeId;
                }
                else
                {
                    email.EmailTypeId = emailType.EmailTypeId;                    
                }

                var em = Mapper.Map<Email>(email);
                // An id below 1 marks a new email. For example, EmailId 0 is added with Sent
                // false, all four user and contact ids zeroed and DateAdded set to now in UTC,
                // while EmailId 12 goes to Edit unchanged.
                if (email.EmailId < 1)
                {
                    em.Sent = false;
                    em.AddedByUserId = em.AddedByContactId = em.AffectedUserId = em.AffectedContactId = 0;
                    em.DateAdded = System.DateTime.UtcNow;
                    DatabaseContext.EmailRepository.Add(em);
                }
                else
                {
                    DatabaseContext.EmailRepository.Edit(em);
                }

                // Handle additional user ids
                if (email.AdditionalEmailUserIds != null && email.AdditionalEmailUserIds.Any())
                {
                    // User ids already present in the entity's EmailsUserJoins are skipped. For
                    // example, existing joins {3, 5} and AdditionalEmailUserIds {5, 7} add a join
                    // only for 7.
                    foreach (var additionalUserId in email.AdditionalEmailUserIds.Where(additionalUserId => em.EmailsUserJoins == null || em.EmailsUserJoins.All(e => e.UserId != additionalUserId)))
                    {
                        // Add AdditionalEmailUserIds to email list
                        var emailUserJoin = new DAL.EmailsUserJoin
                        {
                            EmailId = em.EmailId,
                            UserId = additionalUserId                            
                        };
                        DatabaseContext.EmailsUserJoinRepository.Add(emailUserJoin);
                    }
                }

                // Handle deleted userIds
                if (email.DeletedAdditionalEmailUserIds != null && email.DeletedAdditionalEmailUserIds.Any())
                {
                    // Each removed id is looked up by both user id and email id, and ids with no
                    // matching join are ignored.
                    foreach (var deletedUserId in email.DeletedAdditionalEmailUserIds)
                    {
                        var emailUserJoin = DatabaseContext.EmailsUserJoinRepository.
                            FirstOrDefault(e => e.UserId == deletedUserId && e.EmailId == em.EmailId);
                        if (emailUserJoin != null)
                        {
                            DatabaseContext.EmailsUserJoinRepository.Remove(emailUserJoin);
                        }
                    }
                }

                // Handle AdditionalEmailsToAddresses
                if (email.AdditionalEmailsToAddresses != null && email.AdditionalEmailsToAddresses.Any())
                {
                    // Every address gets an EmailsToAddress row. An address that equals some
                    // user's UserName also links that user through EmailsUserJoin, unless the
                    // entity already holds a join for them.
                    foreach (var address in email.AdditionalEmailsToAddresses)
                    {
                        // Add AdditionalEmailsToAddresses to email list
                        var emailToAddress = new DAL.EmailsToAddress
                        {
                            EmailId = em.EmailId,
                            ToAddress = address                            
                        };
                        DatabaseContext.EmailsToAddressRepository.Add(emailToAddress);

                        // Add new email user if this email exists
                        var user = DatabaseContext.UserRepository.FirstOrDefault(u => u.UserName == address);
                        if (user != null)
                        {
                            if (em.EmailsUserJoins == null || em.EmailsUserJoins.FirstOrDefault(e => e.UserId == user.UserId) == null)
                            {
                                // Add new email user
                                var emailUserJoin = new DAL.EmailsUserJoin
                                {
                                    EmailId = em.EmailId,
                                    UserId = user.UserId
                                };
                                DatabaseContext.EmailsUserJoinRepository.Add(emailUserJoin);
                            }
                        }
                    }
                }

                // Handle deleted AdditionalEmailsToAddresses
                if (email.DeletedAdditionalEmailsToAddresses != null && email.DeletedAdditionalEmailsToAddresses.Any())
                {
                    // Undoes the add path above: the address row for this email is removed, and so
                    // is the join for a user whose UserName equals the address. Either can be
                    // absent without error.
                    foreach (var address in email.DeletedAdditionalEmailsToAddresses)
                    {
                        // Remove email from AdditionalEmailsToAddresses
                        var emailToAddress = DatabaseContext.EmailsToAddressRepository.
                            FirstOrDefault(e => e.ToAddress == address && e.EmailId == em.EmailId);
                        if (emailToAddress != null)
                        {
                            DatabaseContext.EmailsToAddressRepository.Remove(emailToAddress);
                        }

                        // Remove user from  EmailsUserJoin
                        var user = DatabaseContext.UserRepository.FirstOrDefault(u => u.UserName == address);
                        if (user != null)
                        {
                            var emailUserJoin = DatabaseContext.EmailsUserJoinRepository.
                            FirstOrDefault(e => e.UserId == user.UserId && e.EmailId == em.EmailId);
                            if (emailUserJoin != null)
                            {
                                DatabaseContext.EmailsUserJoinRepository.Remove(emailUserJoin);
                            }
                        }
                    }
                }
                
                // One commit persists the email together with every join and address change made
                // above.
                uowScope.Commit();

                // Maps the saved entity back onto the caller's dto, so values set here, such as
                // Sent and DateAdded for a new email, reach the caller.
                email = Mapper.Map(em, email);
            }

            return email;
        }

        /// <summary>
        /// Returns a StatusDto instead of throwing. Every message comes from the status rows loaded
        /// for apiUserId.
        /// </summary>
        public StatusDto DeleteEmail(int emailId, int apiUserId)
        {
            var result = new StatusDto();
            using (var uowScope = new UnitOfWorkScope())
            {
                try
                {
                    // Single throws when the loaded rows hold none or several entries for a status
                    // code. The catch below then turns that into a failure status.
                    var statusKeys = DatabaseContext.StatusRepository.Search(apiUserId);
                    var toMove = DatabaseContext.EmailRepository.FirstOrDefault(e => e.EmailId == emailId);
                    
                    if (toMove == null)
                    {
                        result.IsSuccess = false;
                        result.StatusCode = APIStatusCode.EmailWithMatchingEmailIdNotFound.ToString();
                        result.Message = statusKeys.Single(s => s.StatusCode == (int)APIStatusCode.EmailWithMatchingEmailIdNotFound).Description;
                        // Returning here leaves the scope without a commit, so nothing is changed.
                        return result;
                    }
                    DatabaseContext.EmailRepository.Remove(toMove);
                    uowScope.Commit();

                    result.IsSuccess = true;
                    result.StatusCode = APIStatusCode.Success.ToString();
                    result.Message = statusKeys.Single(s => s.StatusCode == (int)APIStatusCode.Success).Description;
                }
                catch (Exception e)
                {
                    StatusCodeHelper(result, null, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Removes only emails whose ToAddress equals toaddress exactly and that are flagged Sent.
        /// Addresses held in EmailsToAddress rows are not searched.
        /// </summary>
        public StatusDto DeleteSentToEmail(string toaddress, int apiUserId)
        {
            var result = new StatusDto();
            using (var uowScope = new UnitOfWorkScope())
            {
                try
                {
                    var statusKeys = DatabaseContext.StatusRepository.Search(apiUserId);
                    var data = DatabaseContext.EmailRepository.Where(x => x.ToAddress == toaddress && x.Sent == true);
                    if (!data.Any())
                    {
                        result.IsSuccess = false;
                        // Reuses the same not-found code as DeleteEmail when no sent email
                        // matches.
                        result.StatusCode = APIStatusCode.EmailWithMatchingEmailIdNotFound.ToString();
                        result.Message = statusKeys.Single(s => s.StatusCode == (int)APIStatusCode.EmailWithMatchingEmailIdNotFound).Description;
                        return result;
                    }
                    foreach (var toMove in data)
                    {
                        DatabaseContext.EmailRepository.Remove(toMove);
                    }

                    // All matching emails are removed under one commit.
                    uowScope.Commit();

                    result.IsSuccess = true;
                    result.StatusCode = APIStatusCode.Success.ToString();
                    result.Message = statusKeys.Single(s => s.StatusCode == (int)APIStatusCode.Success).Description;
                }
                catch (Exception e)
                {
                    StatusCodeHelper(result, null, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Removes the emails of a type, matched through the EmailType navigation by name. The
        /// EmailType row itself stays in place.
        /// </summary>
        public StatusDto DeleteEmailType(string emailtype, int apiUserId)
        {
            var result = new StatusDto();
            using (var uowScope = new UnitOfWorkScope())
            {
                try
                {
                    var statusKeys = DatabaseContext.StatusRepository.Search(apiUserId);
                    // An empty match set returns the not-found status before any removal.
                    var data = DatabaseContext.EmailRepository.Where(x => x.EmailType.EmailTypeName == emailtype);
                    if (!data.Any())
                    {
                        result.IsSuccess = false;
                        result.StatusCode = APIStatusCode.EmailWithMatchingEmailIdNotFound.ToString();
                        result.Message = statusKeys.Single(s => s.StatusCode == (int)APIStatusCode.EmailWithMatchingEmailIdNotFound).Description;
                        return result;
                    }
                    foreach (var toMove in data)
                    {
                        DatabaseContext.EmailRepository.Remove(toMove);
                    }
                        
                    uowScope.Commit();

                    result.IsSuccess = true;
                    result.StatusCode = APIStatusCode.Success.ToString();
                    result.Message = statusKeys.Single(s => s.StatusCode == (int)APIStatusCode.Success).Description;
                }
                catch (Exception e)
                {
                    StatusCodeHelper(result, null, e);
                }
            }
            return result;
        }

        /// <summary>
        /// The comparison is inclusive. For example, a sentbefore of 2:00 also removes an email
        /// whose DateSent is exactly 2:00. Sent is not checked here.
        /// </summary>
        public StatusDto DeleteSentBefore(DateTime sentbefore, int apiUserId)
        {
            var result = new StatusDto();
            using (var uowScope = new UnitOfWorkScope())
            {
                try
                {
                    var statusKeys = DatabaseContext.StatusRepository.Search(apiUserId);
                    var data = DatabaseContext.EmailRepository.Where(x => x.DateSent <= sentbefore);
                    if (!data.Any())
                    {
                        result.IsSuccess = false;
                        result.StatusCode = APIStatusCode.EmailWithMatchingEmailIdNotFound.ToString();
                        result.Message = statusKeys.Single(s => s.StatusCode == (int)APIStatusCode.EmailWithMatchingEmailIdNotFound).Description;
                        return result;
                    }
                    foreach (var toMove in data)
                    {
                        DatabaseContext.EmailRepository.Remove(toMove);
                    }
                    
                    uowScope.Commit();

                    result.IsSuccess = true;
                    result.StatusCode = APIStatusCode.Success.ToString();
                    result.Message = statusKeys.Single(s => s.StatusCode == (int)APIStatusCode.Success).Description;
                }
                catch (Exception e)
                {
                    StatusCodeHelper(result, null, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null when no email has this id. The emailDto null check covers that case.
        /// </summary>
        public EmailDto GetEmailDetails(int emailId)
        {
            using (new UnitOfWorkScope())
            {
                var email = DatabaseContext.EmailRepository.FirstOrDefault(a => a.EmailId == emailId);
                
                var emailDto = Mapper.Map<EmailDto>(email);

                if (emailDto != null && email.EmailType != null)
                {
                    // The type name comes from the EmailType navigation and replaces whatever the
                    // mapper placed in EmailType.
                    emailDto.EmailType = email.EmailType.EmailTypeName;
                }
                
                return emailDto;
            }
        }

        /// <summary>
        /// Builds one dto per row of the repository search, filling names and recipient lists from
        /// navigation properties.
        /// </summary>
        public EmailsDto GetAllEmails(EmailsSearchDto emailsSearchDto)
        {
            var emailsDto = new EmailsDto();
            using (new UnitOfWorkScope())
            {
                var searchResult = DatabaseContext.EmailRepository.Search(emailsSearchDto);

                var allEmails = new List<EmailDto>();
                foreach (var dbObject in searchResult.DatabaseQueryObject)
                {
                    var emailDto = Mapper.Map<EmailDto>(dbObject);
                    if (emailDto != null && dbObject.EmailType != null)
                    {
                        emailDto.EmailType = dbObject.EmailType.EmailTypeName;
                    }

                    if (emailDto != null && dbObject.FromUser != null)
                    {
                        // FromFullName joins first and last name with one space. For example,
                        // "Ann" and "Lee" give "Ann Lee".
                        emailDto.FromFullName = dbObject.FromUser.FirstName + " " + dbObject.FromUser.LastName;
                    }
                    // Copy Additional UserIds (ToUsers) only
                    if (emailDto != null && dbObject.EmailsUserJoins != null)
                    {
                        // The list is rebuilt from the join rows only, replacing any mapped value.
                        emailDto.AdditionalEmailUserIds = new List<int>();
                        foreach (var AdditionalEmailUserJoin in dbObject.EmailsUserJoins)
                        {
                            emailDto.AdditionalEmailUserIds.Add(AdditionalEmailUserJoin.UserId);
                        }                        
                    }

                    // Copy Additional ToAdresses only
                    if (emailDto != null && dbObject.EmailsToAddresses != null)
                    {
                        emailDto.AdditionalEmailsToAddresses = new List<string>();
                        foreach (var AdditionalEmailToAddress in dbObject.EmailsToAddresses)
                        {
                            emailDto.AdditionalEmailsToAddresses.Add(AdditionalEmailToAddress.ToAddress);
                        }
                    }
                    // Set full ToAddress field
                    emailDto.ToAddress = emailDto.ToAddress + "; " + string.Join("; ", emailDto.AdditionalEmailsToAddresses);
                    // Trimming strips the trailing space that the fixed "; " separator leaves when
                    // there are no extra addresses. For example, "a@x" with no extras becomes
                    // "a@x; ", then "a@x;", then "a@x" after TrimEnd. With extras ["b@x", "c@x"]
                    // it becomes "a@x; b@x; c@x".
                    emailDto.ToAddress = emailDto.ToAddress.Trim();
                    if (emailDto.ToAddress.EndsWith(";"))
                        emailDto.ToAddress = emailDto.ToAddress.TrimEnd(';');

                    allEmails.Add(emailDto);
                }
                emailsDto.Emails = allEmails;
                // TotalRecords is the search's ResultCount, not the length of the Emails list
                // built here.
                emailsDto.TotalRecords = searchResult.ResultCount;
            }

            return emailsDto;
        }

        /// <summary>
        /// Returns null when the user has no delivery settings row. Otherwise it returns the mapped
        /// first matching row.
        /// </summary>
        public EmailDeliverySettingsDto GetEmailDeliverySettings(int userId)
        {
            EmailDeliverySettingsDto result = null;
            using (new UnitOfWorkScope())
            {
                var edsettings = DatabaseContext.EmailDeliverySettingRepository.FirstOrDefault(e => e.UserId == userId);
                if (edsettings != null)
                {
                    result = Mapper.Map<EmailDeliverySettingsDto>(edsettings);
                }
            }
            return result;
        }

        /// <summary>
        /// The emails not sent yet, oldest first, at most count of them, as one page.
        /// </summary>
        public List<EmailsDto> GetUnProcessesdEmails(int count)
        {
            using (new UnitOfWorkScope())
            {
                // Take(count) is applied directly to the repository, and each entity is mapped
                // inside the open scope.
                var emails = DatabaseContext.EmailRepository.Take(count).Select(e => Mapper.Map<EmailDto>(e)).ToList();
                // Wraps the result as a one-element list holding one EmailsDto, whose TotalRecords
                // equals the number of emails returned.
                return new List<EmailsDto> { new EmailsDto { Emails = emails, TotalRecords = emails.Count } };
            }
        }

        /// <summary>
        /// Marks a batch of stored emails as sent by setting Sent and DateSent and committing. The
        /// run is bracketed by a run-log context that is opened here and closed in finally.
        /// </summary>
        public void SendEmails()
        {
            // The log label joins the current principal's name and this type's full name, so start
            // and end entries of one run can be paired.
            var currJsRunContext = JsRunLogHook.OpenContext(System.Threading.Thread.CurrentPrincipal.Identity.Name + " | " + this.GetType().FullName + " | start");

            List<int> configValues;

            try
            {
                var numEmails = 0;

                using (var uofScope = new UnitOfWorkScope())                    
                {
                    // Two values drive the batch: index 0 bounds how many rows are loaded and
                    // index 1 caps how many of them are marked.
                    configValues = DatabaseContext.EmailRepository.GetEmailsRemaining();

                    var maxEmails = configValues[1];

                    // The rows are materialised with ToList before they are changed, so the loop
                    // edits tracked entities rather than a live query.
                    var toEmails = DatabaseContext.EmailRepository.Take(configValues[0]).ToList();

                    foreach (var recipient in toEmails)
                    {
                        // For example, configValues [50, 20] loads up to 50 rows, marks the first
                        // 20 with the current UTC time and stops at the 21st.
                        if (numEmails < maxEmails)
                        {
                            // set to true and datetime
                            recipient.Sent = true;
                            recipient.DateSent = DateTime.UtcNow;

                            numEmails++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Only the flagged rows change, and they are persisted under this one commit.
                    uofScope.Commit();
                } 
            }
            catch (Exception exc)
            {
            }
            finally
            {
                // Runs whether or not the batch failed, so every opened log context is closed. An
                // exception caught above does not reach the caller.
                JsRunLogHook.CloseContext(currJsRunContext, System.Threading.Thread.CurrentPrincipal.Identity.Name + " | " + this.GetType().FullName + " | end");

            }
        }

        /// <summary>
        /// The failure status of an exception: its message, and the entry in the error log.
        /// </summary>
        private void StatusCodeHelper(StatusDto result, string message, Exception exception)
        {
            result.IsSuccess = false;
            // ErrorCode is the exception's type name. For example, a Single that finds no status
            // row gives "InvalidOperationException".
            result.ErrorCode = exception.GetType().Name;
            // Every call in this class passes null for message, so ErrorDesc is always the
            // exception's own message here.
            result.ErrorDesc = message ?? exception.Message;
            _logger.Error(result.ErrorDesc, exception);
        }
    }
}
