/*
 * Stores and reads user-to-user messages and their replies, and also lists and updates host event
 * rows kept in a separate MessageCenter table. Each public method opens its own UnitOfWorkScope,
 * reads or writes through its repositories, calls Commit once at the end when it writes, and maps
 * entities to DTOs. A Message row holds the content and the owner. Each MessageUser row ties one
 * recipient to the message and carries that recipient's read status. MessageReply rows point back
 * to the message by MessageId, so deleting an owned message removes its replies and receipts along
 * with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.MessageCenter;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Messages a user (the owner) sends to other users: one Message row, one MessageUser row for
    /// each recipient (with the recipient's read status), and the replies in MessageReply.
    /// </summary>
    public class MessageCenterTransaction : TransactionBase, IMessageCenterTransaction
    {
        /// <summary>
        /// Saves the message of its owner to the selected users (and ToUserId when set), each of
        /// whom receives it unread; the sender and recipients are named by their user names.
        /// </summary>
        public MessageDto AddNewMessage(MessageDto messageDto)
        {
            // All inserts below go through this one scope and are committed together by the single
            // Commit after the loop.
            using (var scope = new UnitOfWorkScope())
            {
                var users = scope.Repository<User>();
                // A null list becomes empty, and ToList builds a new list, so adding ToUserId does
                // not change the caller's SelectedUsersList.
                var recipients = (messageDto.SelectedUsersList ?? new List<int>()).ToList();
                // A ToUserId of zero or less means there is no extra recipient.
                if (messageDto.ToUserId > 0)
                {
                    recipients.Add(messageDto.ToUserId);
                }
                // Duplicates collapse here. For example, a list of [3, 5] with ToUserId 5 gives
                // [3, 5, 5], then [3, 5], so two receipts are written.
                recipients = recipients.Distinct().ToList();
                // A SendToUsers value from the caller wins. Otherwise the recipients' names are
                // joined with ", ", and an id with no user adds an empty entry. OwnerName is null
                // when OwnerId matches no user.
                var message = new Message
                {
                    MessageSubject = messageDto.MessageSubject,
                    MessageDetails = messageDto.MessageDetails,
                    MessagePriorityId = messageDto.MessagePriorityId,
                    MessageSentDate = DateTime.UtcNow,
                    AllowReply = messageDto.AllowReply,
                    SendEmail = messageDto.SendEmail,
                    MessageIdentifier = messageDto.MessageIdentifier,
                    OwnerId = messageDto.OwnerId,
                    OwnerName = users.GetById(messageDto.OwnerId)?.UserName,
                    SendToUsers = messageDto.SendToUsers ?? string.Join(", ", recipients.Select(id => users.GetById(id)?.UserName))
                };
                scope.Repository<Message>().Insert(message);

                // Every distinct recipient gets one receipt, starting unread (false). With no
                // recipients, the message is saved with no receipts and an empty SendToUsers.
                foreach (var toUserId in recipients)
                {
                    scope.Repository<MessageUser>().Insert(new MessageUser
                    {
                        MessageId = message.MessageId,
                        FromUserId = message.OwnerId,
                        ToUserId = toUserId,
                        ToUsername = users.GetById(toUserId)?.UserName,
                        MessageStatus = false,
                        SendToUsers = message.SendToUsers
                    });
                }
                scope.Commit();

                // The caller's DTO is returned with the stored id and UTC sent date filled in.
                messageDto.MessageId = message.MessageId;
                messageDto.MessageSentDate = message.MessageSentDate;
                messageDto.IsSuccess = true;
                return messageDto;
            }
        }

        /// <summary>
        /// The messages the owner (creteria.OwnerId) sent, newest first.
        /// </summary>
        public MessagesDto GetSentMessages(MessageDto creteria)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The sent view is not tied to one recipient, so it uses the message-level status
                // and a ToUserId of 0. There is no paging, so TotalRecords equals the list length.
                var messages = scope.Repository<Message>().FindBy(m => m.OwnerId == creteria.OwnerId)
                    .OrderByDescending(m => m.MessageSentDate).Select(m => ToDto(m, m.MessageStatus, 0)).ToList();
                return new MessagesDto { IsSuccess = true, Messages = messages, TotalRecords = messages.Count };
            }
        }

        /// <summary>
        /// The messages the user (creteria.ToUserId) received, newest first, each with the user's
        /// read status.
        /// </summary>
        public MessagesDto GetReceivedMessages(MessageDto creteria)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Received mail is found through receipts, not through Message rows. A recipient
                // whose receipt was deleted no longer sees the message.
                var received = scope.Repository<MessageUser>().FindBy(u => u.ToUserId == creteria.ToUserId).ToList();
                var messages = new List<MessageDto>();
                foreach (var receipt in received)
                {
                    var message = scope.Repository<Message>().GetById(receipt.MessageId);
                    // Receipts whose Message row is gone are skipped rather than failing.
                    if (message != null)
                    {
                        // The read status comes from this recipient's receipt, not from the
                        // Message row.
                        messages.Add(ToDto(message, receipt.MessageStatus, receipt.ToUserId));
                    }
                }
                // Sorting happens in memory after the per-receipt lookups, because the list is
                // built one message at a time.
                messages = messages.OrderByDescending(m => m.MessageSentDate).ToList();
                return new MessagesDto { IsSuccess = true, Messages = messages, TotalRecords = messages.Count };
            }
        }

        /// <summary>
        /// The owner deletes the message with its receipts and replies; a recipient deletes only
        /// the message from what it received. Anyone else finds no such message.
        /// </summary>
        public StatusDto DeleteMessage(int messageId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var message = scope.Repository<Message>().GetById(messageId);
                var receipts = scope.Repository<MessageUser>().FindBy(u => u.MessageId == messageId).ToList();
                // A missing message and a user who is neither owner nor recipient get the same
                // NotFound result.
                if (message == null || (message.OwnerId != apiUserId && receipts.All(u => u.ToUserId != apiUserId)))
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = "NotFound", ErrorDesc = NotFoundMessage(messageId) };
                }

                // An owner who is also one of the recipients takes this branch and deletes the
                // whole message.
                if (message.OwnerId == apiUserId)
                {
                    // Replies and receipts are removed before the Message row, so none is left
                    // pointing at a removed message.
                    foreach (var reply in scope.Repository<MessageReply>().FindBy(r => r.MessageId == messageId).ToList())
                    {
                        scope.Repository<MessageReply>().Delete(reply);
                    }
                    receipts.ForEach(scope.Repository<MessageUser>().Delete);
                    scope.Repository<Message>().Delete(message);
                }
                else
                {
                    // A recipient removes only their own receipts. The message, its replies and
                    // other recipients' receipts remain.
                    receipts.Where(u => u.ToUserId == apiUserId).ToList().ForEach(scope.Repository<MessageUser>().Delete);
                }
                scope.Commit();
                // StatusDetail carries the deleted id as text.
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = messageId.ToString() };
            }
        }

        /// <summary>
        /// The message (creteria.MessageId) with its recipients and its replies, oldest reply first.
        /// </summary>
        public MessageRepliesDto GetMessageReplies(MessageRepliesDto creteria)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // A missing message yields null rather than a failure DTO, so callers must check
                // for null.
                var message = scope.Repository<Message>().GetById(creteria.MessageId);
                if (message == null)
                {
                    return null;
                }

                // The passed-in DTO is filled in place and the same object is returned.
                creteria.OwnerId = message.OwnerId;
                creteria.OwnerName = message.OwnerName;
                creteria.AllowReply = message.AllowReply;
                creteria.MessageSubject = message.MessageSubject;
                creteria.MessageDetails = message.MessageDetails;
                creteria.MessagePriorityId = message.MessagePriorityId;
                creteria.MessageSentDate = message.MessageSentDate;
                creteria.MessageStatus = message.MessageStatus;
                creteria.SendToUsers = message.SendToUsers;
                // Recipients are read from receipts, so anyone who deleted their copy drops off
                // this list.
                creteria.MessageSentToUsers = scope.Repository<MessageUser>().FindBy(u => u.MessageId == message.MessageId)
                    .Select(u => new MessageSentToUsersDto { ToUserId = u.ToUserId, ToUsername = u.ToUsername }).ToList();
                // Replies run oldest first. ParentId is carried through so the caller can rebuild
                // the reply tree.
                creteria.MessageReplies = scope.Repository<MessageReply>().FindBy(r => r.MessageId == message.MessageId)
                    .OrderBy(r => r.ReplySentDate).Select(r => new MessageReplyDto
                    {
                        ReplyId = r.ReplyId,
                        MessageId = r.MessageId,
                        FromUserId = r.FromUserId,
                        FromUserName = r.FromUserName,
                        ToUserId = r.ToUserId,
                        ReplySubject = r.ReplySubject,
                        ReplyDetails = r.ReplyDetails,
                        ReplySentDate = r.ReplySentDate,
                        ParentId = r.ParentId
                    }).ToList();
                // TotalRecords counts replies, not recipients.
                creteria.TotalRecords = creteria.MessageReplies.Count;
                creteria.IsSuccess = true;
                return creteria;
            }
        }

        /// <summary>
        /// Saves a reply to the message; the reply goes to the message's owner unless the owner
        /// replies, and then to the recipient the reply names.
        /// </summary>
        public MessageReplyDto AddMessageReply(MessageReplyDto messageReplyDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // As in GetMessageReplies, an unknown message gives null.
                var message = scope.Repository<Message>().GetById(messageReplyDto.MessageId);
                if (message == null)
                {
                    return null;
                }

                // Only the owner can pick a target. For example, with owner 7, a reply from user
                // 12 goes to 7 whatever ToUserId says, while a reply from 7 with ToUserId 12 goes
                // to 12. A null subject falls back to the message's subject.
                var reply = new MessageReply
                {
                    MessageId = message.MessageId,
                    OwnerId = message.OwnerId,
                    FromUserId = messageReplyDto.FromUserId,
                    FromUserName = messageReplyDto.FromUserName,
                    ToUserId = messageReplyDto.FromUserId == message.OwnerId ? messageReplyDto.ToUserId : message.OwnerId,
                    ReplySubject = messageReplyDto.ReplySubject ?? message.MessageSubject,
                    ReplyDetails = messageReplyDto.ReplyDetails,
                    ReplySentDate = DateTime.UtcNow,
                    ParentId = messageReplyDto.ParentId
                };
                scope.Repository<MessageReply>().Insert(reply);
                scope.Commit();

                // The returned DTO is overwritten with the values actually stored, including the
                // resolved ToUserId and subject.
                messageReplyDto.ReplyId = reply.ReplyId;
                messageReplyDto.ToUserId = reply.ToUserId;
                messageReplyDto.ReplySubject = reply.ReplySubject;
                messageReplyDto.ReplySentDate = reply.ReplySentDate;
                messageReplyDto.IsSuccess = true;
                return messageReplyDto;
            }
        }

        /// <summary>
        /// Returns null for an unknown id. Like the sent view, it reports the message-level status
        /// with a ToUserId of 0.
        /// </summary>
        public MessageDto GetMessageDetails(int messageId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var message = scope.Repository<Message>().GetById(messageId);
                return message == null ? null : ToDto(message, message.MessageStatus, 0);
            }
        }

        /// <summary>
        /// Sets the read status (MessageStatus) of the message for its recipient (ToUserId).
        /// </summary>
        public MessageDto UpdateMessageStatus(MessageDto messageDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Every receipt for this message and recipient pair is updated. AddNewMessage
                // writes at most one per pair.
                var receipts = scope.Repository<MessageUser>()
                    .FindBy(u => u.MessageId == messageDto.MessageId && u.ToUserId == messageDto.ToUserId).ToList();
                foreach (var receipt in receipts)
                {
                    receipt.MessageStatus = messageDto.MessageStatus;
                    scope.Repository<MessageUser>().Update(receipt);
                }
                // Commit runs even when nothing matched, which is harmless since no changes were
                // made.
                scope.Commit();

                // IsSuccess is false when no receipt matched, for example when the user is not a
                // recipient or has deleted the message.
                messageDto.IsSuccess = receipts.Count > 0;
                return messageDto;
            }
        }

        /// <summary>
        /// The host messages (the events collected from the panel's components), by category, newest first.
        /// </summary>
        public List<Models.Servers.MessageCenterDto> GetAllMessagesByCategory()
        {
            // The scope is built with a true argument, unlike the other methods, and this method
            // writes nothing.
            using (var scope = new UnitOfWorkScope(true))
            {
                // Rows are grouped by Category ascending, newest DateAdded first within a
                // category, and the higher MessageCenterId first on equal dates. An empty table
                // gives an empty list.
                return scope.Repository<MessageCenter>().GetAll()
                    .OrderBy(m => m.Category).ThenByDescending(m => m.DateAdded).ThenByDescending(m => m.MessageCenterId)
                    .Select(m => new Models.Servers.MessageCenterDto
                    {
                        IsSuccess = true, MessageCenterId = m.MessageCenterId, ServerId = m.ServerId, ServerName = m.ServerName,
                        Category = m.Category, Source = m.Source, Exception = m.Exception, Error = m.Error, Warning = m.Warning,
                        ExceptionRowId = m.ExceptionRowId, ErrorRowId = m.ErrorRowId, WarningRowId = m.WarningRowId,
                        OrganizationName = m.OrganizationName, EnvironmentTypeId = m.EnvironmentTypeId, DateAdded = m.DateAdded
                    }).ToList();
            }
        }

        /// <summary>
        /// Keeps on the SPLA report's host messages the server name, organization and environment type the
        /// report gave them; the status tells how many messages, quota rows and users the report held.
        /// </summary>
        public StatusDto UpdateSPLAMessages(Models.Servers.SPLAMessagesWrapperModel splaMessages)
        {
            // A null MessageCenter list is treated as empty, so the counts still format.
            var messages = splaMessages.MessageCenter ?? new List<Models.Servers.MessageCenterDto>();
            using (var scope = new UnitOfWorkScope())
            {
                foreach (var message in messages)
                {
                    var row = scope.Repository<MessageCenter>().GetById(message.MessageCenterId);
                    // Ids with no row are skipped silently.
                    if (row == null) continue;
                    // Only these three fields are copied from the report. The row's Category,
                    // Source and text fields are left as they were.
                    row.ServerName = message.ServerName;
                    row.OrganizationName = message.OrganizationName;
                    row.EnvironmentTypeId = message.EnvironmentTypeId;
                    scope.Repository<MessageCenter>().Update(row);
                }
                scope.Commit();
            }
            // The message count is of submitted entries, not updated rows. For example, three
            // entries with one unknown id report 3 although 2 rows changed. Quota rows and users
            // are only counted here, with null counted as 0.
            return new StatusDto
            {
                IsSuccess = true,
                Status = "Success",
                Message = string.Format("{0} messages, {1} quota rows, {2} users", messages.Count,
                    splaMessages.QuotaReport?.Count ?? 0, splaMessages.Users?.Count ?? 0)
            };
        }

        /// <summary>
        /// Status and toUserId are passed in because the read status lives on the recipient's
        /// receipt in the received view but on the Message row elsewhere. OwnerName is mapped to
        /// UserName.
        /// </summary>
        private static MessageDto ToDto(Message message, bool status, int toUserId)
        {
            return new MessageDto
            {
                IsSuccess = true,
                MessageId = message.MessageId,
                MessageSubject = message.MessageSubject,
                MessageDetails = message.MessageDetails,
                MessagePriorityId = message.MessagePriorityId,
                MessageSentDate = message.MessageSentDate,
                AllowReply = message.AllowReply,
                SendEmail = message.SendEmail,
                MessageIdentifier = message.MessageIdentifier,
                SendToUsers = message.SendToUsers,
                OwnerId = message.OwnerId,
                UserName = message.OwnerName,
                MessageStatus = status,
                ToUserId = toUserId
            };
        }

        /// <summary>
        /// For example, 42 gives "The message 42 was not found."
        /// </summary>
        private static string NotFoundMessage(int messageId)
        {
            return string.Format("The message {0} was not found.", messageId);
        }
    }
}
