/*
 * Wraps a remote ticket service over HTTP. Each public method builds a URL from a base-address
 * constant plus ids or query text, sends one GET, POST, PUT or DELETE through HttpService, and
 * turns the reply into a DTO. Ticket endpoints use TicketUrl from the workflow services, while
 * replies, categories and attachments use constants from the provisioning services. Reads and
 * writes return null unless the status is exactly 200 OK, whereas both deletes return a StatusDto
 * whose flag and message follow the status. ListStats builds on GetAllTickets, calling it once or
 * twice and counting the merged result.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Transactions
{
    using Models.Ticket;
    using Transactions.Interfaces;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net;
    using Services;
    using System.Linq;
    using BRARENEX.Workflow.Services;
    using Services.Interfaces;
    using Common.Helpers;
    using DAL;
    using Common.Constants;
    using Common.Provisioning.Dtos;

    /// <summary>
    /// Defines the <see cref="TicketTransaction" />
    /// </summary>
    public class TicketTransaction : TransactionBase, ITicketTransaction
    {
        /// <summary>
        /// The GetAllTickets
        /// </summary>
        /// <param name="input">The input<see cref="TicketSearchDto"/></param>
        /// <returns>The <see cref="TicketsDto"/></returns>
        public TicketsDto GetAllTickets(TicketSearchDto input)
        {
            // Whatever GetSearchCriteria returns is appended to the base URL as-is, with no
            // separator added here, so that method alone shapes the query part.
            var url = Services.Constants.TicketUrl + input.GetSearchCriteria();
            // This is the only call in the class that forwards a caller's token; every other
            // method calls HttpService without one.
            var response = HttpService.GetService(url, input.Token);

            // Only 200 counts as success, so any other status, including other 2xx codes, gives
            // the caller null rather than an exception.
            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            // Result blocks the calling thread until the body is read and deserialized; a body
            // that cannot be read surfaces as an AggregateException from this line, not as null.
            var result = response.HttpResponseMessage.Content.ReadAsAsync<TicketsDto>().Result;
            return result;
        }

        /// <summary>
        /// The GetTicketDetail
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <returns>The <see cref="TicketDto"/></returns>
        public TicketDto GetTicketDetail(int ticketId)
        {
            
            // For ticket 42 this gives TicketUrl + "/42". String.Format receives no arguments, so
            // the concatenated text itself serves as the format.
            var url = string.Format(Services.Constants.TicketUrl + "/" + ticketId);
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<TicketDto>().Result;
        }

        /// <summary>
        /// The DeleteTicket
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <param name="userId">The userId<see cref="int"/></param>
        /// <returns>The <see cref="StatusDto"/></returns>
        public StatusDto DeleteTicket(int ticketId, int userId)
        {
            // For ticket 7 deleted by user 3, the URL ends in "/7?deletedBy=3", so the acting user
            // travels as a query parameter rather than in a body.
            var url = string.Format($"{Services.Constants.TicketUrl}/{ticketId}?deletedBy={userId}");
            var response = HttpService.DeleteService(url);

            // The status starts as success and is downgraded below, so only a 200 reply keeps
            // IsSuccess true; the response body is never read.
            var status = new StatusDto
            {
                IsSuccess = true, Message = Messages.TicketRegisterSuccess
            };

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
            {
                status.IsSuccess = false;
                status.Message = Messages.TicketRegisterFail;
            }

            return status;
        }

        /// <summary>
        /// The AddTicket
        /// </summary>
        /// <param name="input">The input<see cref="TicketDto"/></param>
        /// <returns>The <see cref="TicketDto"/></returns>
        public TicketDto AddTicket(TicketDto input)
        {
            // Creation posts to the bare collection URL; the returned ticket comes from the
            // server's reply, not from input.
            var url = string.Format(Services.Constants.TicketUrl);
            var response = HttpService.PostService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<TicketDto>().Result;
        }

        /// <summary>
        /// The UpdateTicket
        /// </summary>
        /// <param name="input">The input<see cref="TicketDto"/></param>
        /// <returns>The <see cref="TicketDto"/></returns>
        public TicketDto UpdateTicket(TicketDto input)
        {
            // The same DTO supplies both the id in the path and the PUT body, so input.TicketId
            // must name the ticket being changed.
            var url = string.Format(Services.Constants.TicketUrl + "/" + input.TicketId);
            var response = HttpService.PutService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<TicketDto>().Result;

        }

        /// <summary>
        /// The ReplyTicket
        /// </summary>
        /// <param name="input">The input<see cref="TicketResponseDto"/></param>
        /// <returns>The <see cref="TicketResponseDto"/></returns>
        public TicketResponseDto ReplyTicket(TicketResponseDto input)
        {
            // No ticket id is added to this URL, so any link between the reply and its ticket is
            // carried only in the posted body.
            var url = string.Format(Common.Provisioning.Services.Constants.TicketReply);
            var response = HttpService.PostService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<TicketResponseDto>().Result;
        }

        /// <summary>
        /// The GetTicketReply
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <returns>The <see cref="TicketResponsesDto"/></returns>
        public TicketResponsesDto GetTicketReply(int ticketId)
        {
            // Reads every reply stored for one ticket; ticket 5, for example, reads TicketReply +
            // "/5" and returns them as one TicketResponsesDto.
            var url = string.Format(Common.Provisioning.Services.Constants.TicketReply + $"/{ticketId}");
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<TicketResponsesDto>().Result;
        }

        /// <summary>
        /// The AddCategory
        /// </summary>
        /// <param name="input">The input<see cref="CategoryDto"/></param>
        /// <returns>The <see cref="CategoryDto"/></returns>
        public CategoryDto AddCategory(CategoryDto input)
        {
            // Like AddTicket, this posts to the collection URL and returns the server's copy of
            // the created category.
            var url = string.Format(Common.Provisioning.Services.Constants.Category);
            var response = HttpService.PostService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<CategoryDto>().Result;
        }

        /// <summary>
        /// Saves the category's name, description and whether it is internal.
        /// </summary>
        /// <param name="input">The input<see cref="CategoryDto"/></param>
        /// <returns>The <see cref="CategoryDto"/></returns>
        public CategoryDto UpdateCategory(CategoryDto input)
        {
            // The path id comes from input.CategoryId, the same id-from-body pattern UpdateTicket
            // uses.
            var url = Common.Provisioning.Services.Constants.Category + "/" + input.CategoryId;
            var response = HttpService.PutService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<CategoryDto>().Result;
        }

        /// <summary>
        /// The DeleteCategory
        /// </summary>
        /// <param name="categoryId">The categoryId<see cref="int"/></param>
        /// <param name="userId">The userId<see cref="int"/></param>
        /// <returns>The <see cref="StatusDto"/></returns>
        public StatusDto DeleteCategory(int categoryId, int userId)
        {
            // Mirrors DeleteTicket: for category 4 removed by user 9, the URL ends in
            // "/4?deletedBy=9".
            var url = string.Format(Common.Provisioning.Services.Constants.Category + $"/{categoryId}?deletedBy={userId}");
            var response = HttpService.DeleteService(url);

            // The category-specific messages start as success and switch to the failure message on
            // any non-200 status.
            var status = new StatusDto
            {
                IsSuccess = true, Message = Messages.CategoryDeleteSuccess
            };

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
            {
                status.IsSuccess = false;
                status.Message = Messages.CategoryDeleteFail;
            }

            return status;
        }

        /// <summary>
        /// The GetAllCategory
        /// </summary>
        /// <returns>The <see cref="CategoriesDto"/></returns>
        public CategoriesDto GetAllCategory()
        {
            // Fetches all categories in a single unfiltered GET, with no query or paging
            // parameters.
            var url = Common.Provisioning.Services.Constants.Category;
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<CategoriesDto>().Result;
        }

        /// <summary>
        /// The GetCategoryDetail
        /// </summary>
        /// <param name="categoryId">The categoryId<see cref="int"/></param>
        /// <returns>The <see cref="CategoryDto"/></returns>
        public CategoryDto GetCategoryDetail(int categoryId)
        {
            // Category 12 reads Category + "/12"; a missing category yields null through the
            // non-200 check below.
            var url = Common.Provisioning.Services.Constants.Category + "/" + categoryId;
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<CategoryDto>().Result;
        }

        /// <summary>
        /// The AddTicketAttachment
        /// </summary>
        /// <param name="input">The input<see cref="AttachmentsDto"/></param>
        /// <returns>The <see cref="AttachmentsDto"/></returns>
        public AttachmentsDto AddTicketAttachment(AttachmentsDto input)
        {
            // The interpolation adds nothing to the constant; the POST goes to the attachment
            // collection URL.
            var url = $"{Common.Provisioning.Services.Constants.TicketAttachment}";
            var response = HttpService.PostService(url, input);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<AttachmentsDto>().Result;
        }

        /// <summary>
        /// The GetAllAttachments
        /// </summary>
        /// <param name="ticketId">The ticketId<see cref="int"/></param>
        /// <returns>The <see cref="AttachmentsDto"/></returns>
        public AttachmentsDto GetAllAttachments(int ticketId)
        {
            // Attachments are selected by a ticketId query parameter, unlike replies, which put
            // the ticket id in the path.
            var url = $"{Common.Provisioning.Services.Constants.TicketAttachment}?ticketId={ticketId}";
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;

            return response.HttpResponseMessage.Content.ReadAsAsync<AttachmentsDto>().Result;
        }

        /// <summary>
        /// The GetAttachmentData
        /// </summary>
        /// <param name="attachmentId">The attachmentId<see cref="int"/></param>
        /// <returns>The <see cref="AttachmentDto"/></returns>
        public AttachmentDto GetAttachmentData(int attachmentId)
        {
            // A single attachment is addressed by its own id in the path, not by its ticket.
            var url = $"{Common.Provisioning.Services.Constants.TicketAttachment}/{attachmentId}";
            var response = HttpService.GetService(url);

            if (response.HttpResponseMessage.StatusCode != HttpStatusCode.OK)
                return null;
            return response.HttpResponseMessage.Content.ReadAsAsync<AttachmentDto>().Result;
        }

        /// <summary>
        /// The ListStats: the tickets the owner opened or that were opened to it (all tickets for
        /// none), counted by status.
        /// </summary>
        /// <param name="statsSearchDto">The statsSearchDto<see cref="StatsSearchDto"/></param>
        /// <returns>The <see cref="TroubleTicketsStatsDto"/></returns>
        public TroubleTicketsStatsDto ListStats(StatsSearchDto statsSearchDto)
        {
            // First lookup: tickets returned for the owner's UserId with no Flag set.
            var opened = GetAllTickets(new TicketSearchDto { UserId = statsSearchDto.OwnerId });
            // With OwnerId 0 the second lookup is skipped, so only the first result is counted;
            // otherwise the "ClientTickets" flag asks for a second set for the same user.
            var openedTo = statsSearchDto.OwnerId == 0 ? null : GetAllTickets(new TicketSearchDto { UserId = statsSearchDto.OwnerId, Flag = "ClientTickets" });
            // A failed lookup returns null and is treated as an empty list. Tickets appearing in
            // both sets are kept once, taking the first seen. For example, opened holding ids 1
            // and 2 and openedTo holding ids 2 and 3 merge to 1, 2 and 3.
            var tickets = (opened?.Tickets ?? new List<TicketDto>()).Concat(openedTo?.Tickets ?? new List<TicketDto>())
                .GroupBy(t => t.TicketId).Select(g => g.First()).ToList();

            // IsSuccess is set without checking whether either lookup failed. Statuses other than
            // the three literals counted below add only to TotalTickets, so the three counts can
            // sum to less than the total; from the merged ids 1 (Open), 2 (Closed) and 3
            // (Pending), each count is 1 and the total is 3.
            return new TroubleTicketsStatsDto
            {
                IsSuccess = true,
                OpenTickets = tickets.Count(t => t.TicketStatus == "Open"),
                PendingTickets = tickets.Count(t => t.TicketStatus == "Pending"),
                ClosedTickets = tickets.Count(t => t.TicketStatus == "Closed"),
                TotalTickets = tickets.Count
            };
        }
    }
}
