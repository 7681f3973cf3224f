using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Transactions
{
    using Models.Ticket;
    using Transactions.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRARENEX.Workflow.Services;
    using Common.Helpers;
    using BRARENEX.DAL.Core;
    using BRARENEX.DAL.Entities;
    using Common.Constants;

    /// <summary>
    /// Defines the <see cref="TicketTransaction" />: the trouble tickets a user opens to its owner,
    /// their replies and attachments, and the ticket categories, where they are stored (the data
    /// kernel), not at another ticket service.
    /// </summary>
    public class TicketTransaction : TransactionBase, ITicketTransaction
    {
        #region Constants

        /// <summary>
        /// The statuses a ticket goes through: opened, waiting for its opener, closed.
        /// </summary>
        public const string OpenStatus = "Open";
        public const string PendingStatus = "Pending";
        public const string ClosedStatus = "Closed";

        #endregion

        /// <summary>
        /// The GetAllTickets: the tickets the user (input.UserId) opened, or with the flag
        /// "ClientTickets" those opened to it (all tickets when no user is given), matching the
        /// number, part of the subject, the status and the category asked for, newest first.
        /// </summary>
        /// <param name="input">The input<see cref="TicketSearchDto"/></param>
        /// <returns>The <see cref="TicketsDto"/></returns>
        public TicketsDto GetAllTickets(TicketSearchDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var clientTickets = string.Equals(input.Flag, "ClientTickets", StringComparison.OrdinalIgnoreCase);
                var tickets = scope.Repository<TroubleTickets>().FindBy(t =>
                        (input.UserId == 0 || (clientTickets ? t.ToUserId : t.FromUserId) == input.UserId)
                        && (string.IsNullOrEmpty(input.TicketNumber) || t.TicketNumber == input.TicketNumber)
                        && (string.IsNullOrEmpty(input.Subject) || (t.Subject ?? string.Empty).IndexOf(input.Subject, StringComparison.OrdinalIgnoreCase) >= 0)
                        && (string.IsNullOrEmpty(input.TicketStatus) || t.TicketStatus == input.TicketStatus)
                        && (string.IsNullOrEmpty(input.Category) || t.Category == input.Category))
                    .OrderByDescending(t => t.IssueDate).ThenByDescending(t => t.TicketId).ToList();
                var page = input.PageSize > 0
                    ? tickets.Skip((Math.Max(input.CurrentPage, 1) - 1) * input.PageSize).Take(input.PageSize)
                    : tickets;

                return new TicketsDto { IsSuccess = true, Tickets = page.Select(t => Mapper.Map<TicketDto>(t)).ToList(), TotalRecords = tickets.Count };
            }
        }

        /// <summary>
        /// The GetTicketDetail
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <returns>The <see cref="TicketDto"/></returns>
        public TicketDto GetTicketDetail(int ticketId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var ticket = scope.Repository<TroubleTickets>().GetById(ticketId);
                return ticket == null ? null : Mapper.Map<TicketDto>(ticket);
            }
        }

        /// <summary>
        /// The DeleteTicket: the ticket goes with its replies and attachments.
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <param name="userId">The userId<see cref="int"/></param>
        /// <returns>The <see cref="StatusDto"/></returns>
        public StatusDto DeleteTicket(int ticketId, int userId)
        {
            var status = new StatusDto
            {
                IsSuccess = true, Message = Messages.TicketRegisterSuccess
            };

            using (var scope = new UnitOfWorkScope())
            {
                var ticket = scope.Repository<TroubleTickets>().GetById(ticketId);
                if (ticket == null)
                {
                    status.IsSuccess = false;
                    status.Message = Messages.TicketRegisterFail;
                    return status;
                }

                scope.Repository<TicketAttachment>().FindBy(a => a.TicketId == ticketId).ToList().ForEach(scope.Repository<TicketAttachment>().Delete);
                scope.Repository<TicketResponse>().FindBy(r => r.TicketId == ticketId).ToList().ForEach(scope.Repository<TicketResponse>().Delete);
                scope.Repository<TroubleTickets>().Delete(ticket);
                scope.Commit();
            }

            return status;
        }

        /// <summary>
        /// The AddTicket: the ticket is opened now, with a number of its own, to the one given or
        /// else to its opener's owner; its category is the one of that name.
        /// </summary>
        /// <param name="input">The input<see cref="TicketDto"/></param>
        /// <returns>The <see cref="TicketDto"/></returns>
        public TicketDto AddTicket(TicketDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var now = DateTime.UtcNow;
                var category = scope.Repository<TicketCategories>().FirstOrDefault(c => c.DisplayName == input.Category && c.DeletedBy == 0);
                // opened to the one given, else to the opener's owner (the host's own tickets to
                // itself)
                var opener = input.ToUserId != 0 ? null : scope.Repository<User>().GetById(input.FromUserId);
                var ticket = new TroubleTickets
                {
                    FromUserId = input.FromUserId,
                    ToUserId = input.ToUserId != 0 ? input.ToUserId : (opener == null || opener.OwnerId == 0 ? input.FromUserId : opener.OwnerId),
                    UserId = input.FromUserId,
                    AddedBy = input.FromUserId,
                    Subject = input.Subject,
                    Details = input.Details,
                    TicketStatus = OpenStatus,
                    Category = input.Category,
                    CategoryId = category == null ? 0 : category.CategoryId,
                    Priority = input.Priority,
                    ClientName = input.ClientName,
                    SendEmail = input.SendEmail,
                    IssueDate = now,
                    DateModified = now
                };
                scope.Repository<TroubleTickets>().Insert(ticket);
                ticket.TicketNumber = now.ToString("yyMMdd") + "-" + ticket.TicketId;
                scope.Repository<TroubleTickets>().Update(ticket);
                scope.Commit();

                return Mapper.Map<TicketDto>(ticket);
            }
        }

        /// <summary>
        /// The UpdateTicket: its subject, details, status, category and priority, as given.
        /// </summary>
        /// <param name="input">The input<see cref="TicketDto"/></param>
        /// <returns>The <see cref="TicketDto"/></returns>
        public TicketDto UpdateTicket(TicketDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var ticket = scope.Repository<TroubleTickets>().GetById(input.TicketId);
                if (ticket == null)
                    return null;

                ticket.Subject = input.Subject ?? ticket.Subject;
                ticket.Details = input.Details ?? ticket.Details;
                ticket.TicketStatus = input.TicketStatus ?? ticket.TicketStatus;
                ticket.Category = input.Category ?? ticket.Category;
                ticket.Priority = input.Priority ?? ticket.Priority;
                ticket.ModifiedBy = input.ModifiedBy;
                ticket.DateModified = DateTime.UtcNow;
                scope.Repository<TroubleTickets>().Update(ticket);
                scope.Commit();
                return Mapper.Map<TicketDto>(ticket);
            }
        }

        /// <summary>
        /// The ReplyTicket: the reply is added to the ticket's thread, which counts it.
        /// </summary>
        /// <param name="input">The input<see cref="TicketResponseDto"/></param>
        /// <returns>The <see cref="TicketResponseDto"/></returns>
        public TicketResponseDto ReplyTicket(TicketResponseDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var ticket = scope.Repository<TroubleTickets>().GetById(input.TicketId);
                if (ticket == null)
                    return null;

                var response = new TicketResponse
                {
                    TicketId = ticket.TicketId,
                    ResponseTitle = input.ResponseTitle ?? ticket.Subject,
                    Details = input.Details,
                    ResponderId = input.ResponderId,
                    ResponderName = input.ResponderName,
                    IsEscalated = input.IsEscalated,
                    DateAdded = DateTime.UtcNow
                };
                scope.Repository<TicketResponse>().Insert(response);
                ticket.TotalResponses++;
                ticket.DateModified = response.DateAdded;
                ticket.ModifiedBy = input.ResponderId;
                scope.Repository<TroubleTickets>().Update(ticket);
                scope.Commit();
                return Mapper.Map<TicketResponseDto>(response);
            }
        }

        /// <summary>
        /// The GetTicketReply: the ticket's thread, oldest reply first.
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <returns>The <see cref="TicketResponsesDto"/></returns>
        public TicketResponsesDto GetTicketReply(int ticketId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var responses = scope.Repository<TicketResponse>().FindBy(r => r.TicketId == ticketId)
                    .OrderBy(r => r.DateAdded).ThenBy(r => r.TicketResponseId)
                    .Select(r => Mapper.Map<TicketResponseDto>(r)).ToList();
                return new TicketResponsesDto { IsSuccess = true, TicketResponses = responses, TotalRecords = responses.Count };
            }
        }

        /// <summary>
        /// The AddCategory
        /// </summary>
        /// <param name="input">The input<see cref="CategoryDto"/></param>
        /// <returns>The <see cref="CategoryDto"/></returns>
        public CategoryDto AddCategory(CategoryDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var category = new TicketCategories
                {
                    DisplayName = input.DisplayName,
                    Description = input.Description,
                    IsInternal = input.IsInternal,
                    AddedBy = input.AddedBy,
                    DateAdded = DateTime.UtcNow,
                    DateModified = DateTime.UtcNow
                };
                scope.Repository<TicketCategories>().Insert(category);
                scope.Commit();
                return ToDto(category);
            }
        }

        /// <summary>
        /// Saves the category's name, description and whether it is internal.
        /// </summary>
        public CategoryDto UpdateCategory(CategoryDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var category = scope.Repository<TicketCategories>().FirstOrDefault(c => c.CategoryId == input.CategoryId && c.DeletedBy == 0);
                if (category == null)
                    return null;

                category.DisplayName = input.DisplayName;
                category.Description = input.Description;
                category.IsInternal = input.IsInternal;
                category.DateModified = DateTime.UtcNow;
                scope.Repository<TicketCategories>().Update(category);
                scope.Commit();
                return ToDto(category);
            }
        }

        /// <summary>
        /// The DeleteCategory: the category is marked deleted, by whom and when.
        /// </summary>
        /// <param name="categoryId">The categoryId<see cref="int"/></param>
        /// <param name="userId">The userId<see cref="int"/></param>
        /// <returns>The <see cref="StatusDto"/></returns>
        public StatusDto DeleteCategory(int categoryId, int userId)
        {
            var status = new StatusDto
            {
                IsSuccess = true, Message = Messages.CategoryDeleteSuccess
            };

            using (var scope = new UnitOfWorkScope())
            {
                var category = scope.Repository<TicketCategories>().FirstOrDefault(c => c.CategoryId == categoryId && c.DeletedBy == 0);
                if (category == null)
                {
                    status.IsSuccess = false;
                    status.Message = Messages.CategoryDeleteFail;
                    return status;
                }
                category.DeletedBy = userId;
                category.DateDeleted = DateTime.UtcNow;
                scope.Repository<TicketCategories>().Update(category);
                scope.Commit();
            }

            return status;
        }

        /// <summary>
        /// The GetAllCategory: the categories not deleted, by name.
        /// </summary>
        /// <returns>The <see cref="CategoriesDto"/></returns>
        public CategoriesDto GetAllCategory()
        {
            using (var scope = new UnitOfWorkScope())
            {
                var categories = scope.Repository<TicketCategories>().FindBy(c => c.DeletedBy == 0)
                    .OrderBy(c => c.DisplayName).Select(ToDto).ToList();
                return new CategoriesDto { IsSuccess = true, Categories = categories, TotalRecords = categories.Count };
            }
        }

        /// <summary>
        /// The GetCategoryDetail
        /// </summary>
        /// <param name="categoryId">The categoryId<see cref="int"/></param>
        /// <returns>The <see cref="CategoryDto"/></returns>
        public CategoryDto GetCategoryDetail(int categoryId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var category = scope.Repository<TicketCategories>().FirstOrDefault(c => c.CategoryId == categoryId && c.DeletedBy == 0);
                return category == null ? null : ToDto(category);
            }
        }

        /// <summary>
        /// The AddTicketAttachment: the files are kept with the ticket (and the reply they came
        /// with), which counts them.
        /// </summary>
        /// <param name="input">The input<see cref="AttachmentsDto"/></param>
        /// <returns>The <see cref="AttachmentsDto"/></returns>
        public AttachmentsDto AddTicketAttachment(AttachmentsDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var ticket = scope.Repository<TroubleTickets>().GetById(input.TicketId);
                if (ticket == null)
                    return null;

                var added = new List<AttachmentDto>();
                foreach (var file in input.Attachments ?? new List<AttachmentDto>())
                {
                    var attachment = new TicketAttachment
                    {
                        TicketId = ticket.TicketId,
                        ResponseId = file.ResponseId,
                        FileName = file.FileName,
                        FileType = file.FileType,
                        FileData = file.FileData
                    };
                    scope.Repository<TicketAttachment>().Insert(attachment);
                    added.Add(ToDto(attachment, false));
                }
                ticket.TicketAttachments += added.Count;
                scope.Repository<TroubleTickets>().Update(ticket);
                scope.Commit();
                return new AttachmentsDto { IsSuccess = true, TicketId = ticket.TicketId, Attachments = added };
            }
        }

        /// <summary>
        /// The GetAllAttachments: the ticket's files, without their contents.
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <returns>The <see cref="AttachmentsDto"/></returns>
        public AttachmentsDto GetAllAttachments(int ticketId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var attachments = scope.Repository<TicketAttachment>().FindBy(a => a.TicketId == ticketId)
                    .OrderBy(a => a.AttachmentId).Select(a => ToDto(a, false)).ToList();
                return new AttachmentsDto { IsSuccess = true, TicketId = ticketId, Attachments = attachments };
            }
        }

        /// <summary>
        /// The GetAttachmentData: the file with its contents.
        /// </summary>
        /// <param name="attachmentId">The attachmentId<see cref="int"/></param>
        /// <returns>The <see cref="AttachmentDto"/></returns>
        public AttachmentDto GetAttachmentData(int attachmentId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var attachment = scope.Repository<TicketAttachment>().GetById(attachmentId);
                return attachment == null ? null : ToDto(attachment, true);
            }
        }

        /// <summary>
        /// The ListStats: how many of the tickets the owner opened or received (all tickets when
        /// no owner is given) are open, waiting, closed, and in all.
        /// </summary>
        /// <param name="statsSearchDto">The statsSearchDto<see cref="StatsSearchDto"/></param>
        /// <returns>The <see cref="TroubleTicketsStatsDto"/></returns>
        public TroubleTicketsStatsDto ListStats(StatsSearchDto statsSearchDto)
        {
            using (var scope = UowProvider.CreateUnitOfWork())
            {
                var tickets = scope.Repository<TroubleTickets>()
                    .FindBy(t => statsSearchDto.OwnerId == 0 || t.FromUserId == statsSearchDto.OwnerId || t.ToUserId == statsSearchDto.OwnerId)
                    .ToList();

                return new TroubleTicketsStatsDto
                {
                    IsSuccess = true,
                    OpenTickets = tickets.Count(t => t.TicketStatus == OpenStatus),
                    PendingTickets = tickets.Count(t => t.TicketStatus == PendingStatus),
                    ClosedTickets = tickets.Count(t => t.TicketStatus == ClosedStatus),
                    TotalTickets = tickets.Count
                };
            }
        }

        #region Private methods

        private static CategoryDto ToDto(TicketCategories category)
        {
            return new CategoryDto
            {
                IsSuccess = true,
                CategoryId = category.CategoryId,
                DisplayName = category.DisplayName,
                Description = category.Description,
                IsInternal = category.IsInternal,
                DateAdded = category.DateAdded,
                DeletedBy = category.DeletedBy,
                DateDeleted = category.DateDeleted,
                AddedBy = category.AddedBy
            };
        }

        private static AttachmentDto ToDto(TicketAttachment attachment, bool withData)
        {
            return new AttachmentDto
            {
                IsSuccess = true,
                AttachmentId = attachment.AttachmentId,
                FileName = attachment.FileName,
                FileType = attachment.FileType,
                ResponseId = attachment.ResponseId,
                FileData = withData ? attachment.FileData : null
            };
        }

        #endregion
    }
}
