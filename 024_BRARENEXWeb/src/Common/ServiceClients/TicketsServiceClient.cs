/*
 * Each method builds an address from the service root and one tickets route, adds the ids the
 * route needs and sends it through the HttpRequestHelper chain, where Urlsetting takes the address
 * and, for writes, the model as body. Tickets, replies, categories and attachments each use their
 * own routes, but all calls follow this one pattern and none keeps state, so any order of calls
 * works. Updates, replies and attachment uploads read the id of their target from the model they
 * send, so that id must be set before the call. Deletes and reads pass only ids; the answer is
 * returned without checks.
 */
using BRARENEX.Web.Models.Shared;
using System.Web.Mvc;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Tickets;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Tickets, their replies and attachments, and the ticket categories, through the back end's
    /// tickets routes; each call returns the back end's answer. No id is checked here: the back end
    /// refuses ids below 1.
    /// </summary>
    public class TicketsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// A GET with no parameters; the answer carries the ticket statistics as one model.
        /// </summary>
        public TroubleTicketsStatsModel GetAllStats()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.GetAllStats);
            return HttpRequestHelper<TroubleTicketsStatsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public TicketsModel GetAllTickets(TicketSearchModel input)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.GetAllTickets);
            return HttpRequestHelper<TicketsModel, TicketSearchModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public TicketModel GetTicketDetail(int ticketId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.GetTicketDetail);
            // One ticket by id; the answer is the single-ticket model, with replies fetched
            // separately by GetTicketReply.
            url.AddParameter("ticketId", ticketId);
            return HttpRequestHelper<TicketModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteTicket(int ticketId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.DeleteTicket);
            url.AddParameter("ticketId", ticketId);
            // A DELETE with no body; the answer is the back end's status rather than the removed
            // ticket.
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// panelUrl is optional on add and reply but never read here, as the back end takes no
        /// panel address. Passing it or leaving it out gives the same result.
        /// </summary>
        public TicketModel AddTicket(TicketModel input, string panelUrl = "")
        {
            // A new ticket carries no id parameter; the POSTed model is the whole request, and the
            // back end answers with a ticket model.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.AddTicket);
            return HttpRequestHelper<TicketModel, TicketModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public TicketModel UpdateTicket(TicketModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.UpdateTicket);
            // The ticket to change is named by input.TicketId; a null input throws before any
            // request is built.
            url.AddParameter("ticketId", input.TicketId);
            return HttpRequestHelper<TicketModel, TicketModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public TicketResponseModel ReplyTicket(TicketResponseModel input, string panelUrl = "")
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.ReplyTicket);
            // The reply's own TicketId names the ticket it belongs to, so it must be set on the
            // reply model.
            url.AddParameter("ticketId", input.TicketId);
            return HttpRequestHelper<TicketResponseModel, TicketResponseModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public TicketResponsesModel GetTicketReply(int ticketId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.GetTicketReply);
            // Answers all replies of the ticket at once, as the plural responses model.
            url.AddParameter("ticketId", ticketId);
            return HttpRequestHelper<TicketResponsesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public CategoryModel AddCategory(CategoryModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.AddCategory);
            // A POST with the new category as body; the answer is a category model.
            return HttpRequestHelper<CategoryModel, CategoryModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Post).Run();
        }
        public StatusModel DeleteCategory(int categoryId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.DeleteCategory);
            url.AddParameter("categoryId", categoryId);
            // A DELETE with no body, the category named only by its id.
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }
        public CategoriesModel GetAllCategory()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.GetAllCategory);
            // A GET with no parameters that answers every category.
            return HttpRequestHelper<CategoriesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public CategoryModel GetCategoryDetail(int categoryId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.GetCategoryDetail);
            // One category by id.
            url.AddParameter("categoryId", categoryId);
            return HttpRequestHelper<CategoryModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
        public CategoryModel UpdateCategory(CategoryModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.UpdateCategory);
            // The category is named by input.CategoryId; unlike the billing updates, the answer is
            // the category model, not a status.
            url.AddParameter("categoryId", input.CategoryId);
            return HttpRequestHelper<CategoryModel, CategoryModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        /// <summary>
        /// The attachments are sent for the ticket input.TicketId.
        /// </summary>
        public AttachmentsModel AddTicketAtachment(AttachmentsModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.AddTicketAttachment);
            url.AddParameter("ticketId", input.TicketId);
            // Sent as a POST with the whole attachments model as body.
            return HttpRequestHelper<AttachmentsModel, AttachmentsModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public AttachmentsModel GetTicketAtachments(int ticketId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.GetAllAttachments);
            // Calls the GetAllAttachments route, so every attachment of the ticket comes back at
            // once.
            url.AddParameter("ticketId", ticketId);
            return HttpRequestHelper<AttachmentsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public AttachmentModel GetAttachmentData(int ticketId, int attachmentId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, TicketsController.GetAttachmentDetail);
            url.AddParameter("ticketId", ticketId);
            // Both ids are sent, so an attachment is looked up within its ticket rather than by
            // attachmentId alone.
            url.AddParameter("attachmentId", attachmentId);
            return HttpRequestHelper<AttachmentModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }

}
