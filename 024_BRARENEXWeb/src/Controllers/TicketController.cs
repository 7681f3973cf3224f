/*
 * MVC controller that serves pages and JSON for ticket categories, support tickets and their file
 * attachments, and hands all data work to two service clients built in the constructor. List pages
 * return an empty view, and a separate partial action fills the list from a search model, as
 * GetAllMyTickets does with ListMyTickets. Write actions check model state, call the tickets
 * client and then redirect to the category list or the ticket detail page. Null results from the
 * clients are swapped for empty models or lists before they reach a view or JSON.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using System.Net.Http;
using BRARENEX.Web.Models.Setting;
using System.Collections;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Tickets;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;


namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// session is opened read-only, so requests from one session can run side by side and no action
    /// here can store session values
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class TicketController : BaseController
    {
        /// <summary>
        /// created once per controller instance in the constructor and shared by every action below
        /// </summary>
        private readonly TicketsServiceClient _ticketsServiceClient;
        private readonly SettingsServiceClient _settingsServiceClient;

        public TicketController()
        {
            _ticketsServiceClient = new TicketsServiceClient();
            _settingsServiceClient = new SettingsServiceClient();
        }

        #region Category

        [LayoutInjecter(Layouts.List)]
        public ActionResult GetAllCategory()
        {
            return View();
        }

        public PartialViewResult ListCategories(CategorySearchModel searchModel)
        {
            return PartialView("_ListCategories", _ticketsServiceClient.GetAllCategory());
        }

        public ActionResult DeleteCategory(int categoryId)
        {
            _ticketsServiceClient.DeleteCategory(categoryId);
            return RedirectToAction("GetAllCategory");
        }

        /// <summary>
        /// returns the service's update result as JSON to the calling script instead of redirecting
        /// as SaveCategory does
        /// </summary>
        [HttpPut]
        public ActionResult UpdateCategory(CategoryModel input)
        {
            return Json(_ticketsServiceClient.UpdateCategory(input));
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetCategoryDetail(int categoryId)
        {
            // a null lookup gives a blank CategoryModel, so the AddCategory form still renders
            return View("AddCategory", _ticketsServiceClient.GetCategoryDetail(categoryId) ?? new CategoryModel());
        }

        [HttpPost]
        public ActionResult SaveCategory(CategoryModel categoryModel)
        {
            if (!ModelState.IsValid)
            {
                // the layout is named here because this action has no LayoutInjecter attribute;
                // the posted values and validation errors go back into the form
                return View("AddCategory", "_DetailLayout", categoryModel);
            }
            // an id above zero is taken as an existing category and updated, so id 5 updates while
            // 0 or less adds a new one
            if (categoryModel.CategoryId > 0)
            {
                _ticketsServiceClient.UpdateCategory(categoryModel);
            }
            else
            {
                _ticketsServiceClient.AddCategory(categoryModel);
            }
            return RedirectToAction("GetAllCategory");
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddCategory()
        {
            return View(new CategoryModel());
        }

        public JsonResult GetAllTicketCategories()
        {
            var categories = _ticketsServiceClient.GetAllCategory();
            // a null response or null Categories list becomes an empty array for the script;
            // AllowGet is needed because MVC blocks JSON on GET by default
            return Json(categories == null || categories.Categories == null ? new List<CategoryModel>() : categories.Categories, JsonRequestBehavior.AllowGet);
        }


        #endregion

        #region Ticket
        public JsonResult GetTicketStatus()
        {
            return Json(_settingsServiceClient.GetTicketStatus(), JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult GetAllMyTickets()
        {
            return View();
        }


        public PartialViewResult ListMyTickets(TicketSearchModel searchModel)
        {
            // the tickets the signed-in user opened
            searchModel = searchModel ?? new TicketSearchModel();
            // Flag is cleared so a Flag sent with the request cannot switch this list to the
            // client view
            searchModel.Flag = null;
            return PartialView("_ListTickets", _ticketsServiceClient.GetAllTickets(searchModel));
        }

        public ActionResult DeleteTicket(int ticketId)
        {
            _ticketsServiceClient.DeleteTicket(ticketId);
            return RedirectToAction("GetAllMyTickets");
        }

        public ActionResult CloseTicket(int ticketId)
        {
            var ticket = _ticketsServiceClient.GetTicketDetail(ticketId);
            // a missing ticket or one with id 0 is left alone, but the redirect still happens
            if (ticket != null && ticket.TicketId > 0)
            {
                // the status is set to the literal "Closed" and the whole ticket is sent back
                // through the update call
                ticket.TicketStatus = "Closed";
                _ticketsServiceClient.UpdateTicket(ticket);
            }
            return RedirectToAction("ShowTicketDetails", new { ticketId });
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult GetAllClientTickets()
        {
            return View();
        }

        public PartialViewResult ListClientTickets(TicketSearchModel searchModel)
        {
            // the tickets opened to the signed-in user
            searchModel = searchModel ?? new TicketSearchModel();
            // Flag is forced, whatever the request carried
            searchModel.Flag = "ClientTickets";
            return PartialView("_ListTickets", _ticketsServiceClient.GetAllTickets(searchModel));
        }

        public PartialViewResult ListUserTickets(int userId)
        {
            // the tickets the user opened to the signed-in user
            var tickets = _ticketsServiceClient.GetAllTickets(new TicketSearchModel { Flag = "ClientTickets" }) ?? new TicketsModel();
            // the filter runs here over the full client-ticket list, and TotalRecords is reset to
            // match, so 10 returned with 3 from user 7 shows 3
            tickets.Tickets = (tickets.Tickets ?? new List<TicketModel>()).Where(t => t.FromUserId == userId).ToList();
            tickets.TotalRecords = tickets.Tickets.Count;
            return PartialView("_ListTickets", tickets);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult NewTicket()
        {
            return View(new TicketModel());
        }

        public ActionResult SendNewTicket(TicketModel newTicket)
        {
            if (!ModelState.IsValid)
            {
                return View("NewTicket", "_DetailLayout", newTicket);
            }
            var ticket = _ticketsServiceClient.AddTicket(newTicket);
            // a null result or id 0 counts as failure; the service's ErrorDesc is shown when
            // present, otherwise a fixed message, and the form keeps its input
            if (ticket == null || ticket.TicketId == 0)
            {
                ModelState.AddModelError("", ticket == null || string.IsNullOrEmpty(ticket.ErrorDesc) ? "The ticket was not opened." : ticket.ErrorDesc);
                return View("NewTicket", "_DetailLayout", newTicket);
            }
            return RedirectToAction("ShowTicketDetails", new { ticketId = ticket.TicketId });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult ShowTicketDetails(int ticketId)
        {
            // the ticket with its thread and its files; one the signed-in user may not see comes back empty
            var ticket = _ticketsServiceClient.GetTicketDetail(ticketId) ?? new TicketModel();
            // replies and attachments are fetched only for a real ticket, so an empty model makes
            // no further calls
            if (ticket.TicketId > 0)
            {
                var responses = _ticketsServiceClient.GetTicketReply(ticketId);
                var attachments = _ticketsServiceClient.GetTicketAtachments(ticketId);
                ticket.TicketResponses = responses == null || responses.TicketResponses == null ? new List<TicketResponseModel>() : responses.TicketResponses;
                ticket.Attachments = attachments == null || attachments.Attachments == null ? new List<AttachmentModel>() : attachments.Attachments;
            }
            return View(ticket);
        }

        [HttpPost]
        public ActionResult SendTicketResponse(TicketResponseModel ticketResponse)
        {
            // a reply that is empty or only whitespace is not sent, but the user still goes back
            // to the ticket page
            if (!string.IsNullOrWhiteSpace(ticketResponse.Details))
            {
                _ticketsServiceClient.ReplyTicket(ticketResponse);
            }
            return RedirectToAction("ShowTicketDetails", new { ticketId = ticketResponse.TicketId });
        }

        #endregion

        #region [@ Ticket Attachments @]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult Attachments(int ticketId)
        {
            // the fallback keeps the ticket id so the upload form can still post to the right
            // ticket
            return View(_ticketsServiceClient.GetTicketAtachments(ticketId) ?? new AttachmentsModel { TicketId = ticketId });
        }
        public ActionResult UploadAttachments(AttachmentsModel model, IEnumerable<HttpPostedFileBase> files)
        {
            // each posted file with its name, type and contents
            model.Attachments = new List<AttachmentModel>();
            // a null file list, null entries and empty file inputs with zero length are skipped
            foreach (var file in (files ?? new List<HttpPostedFileBase>()).Where(f => f != null && f.ContentLength > 0))
            {
                // the upload stream is read to its full length into a byte array for the service
                // call
                using (var reader = new System.IO.BinaryReader(file.InputStream))
                {
                    // GetFileName drops any client path, so "C:\docs\a.pdf" is stored as "a.pdf"
                    model.Attachments.Add(new AttachmentModel
                    {
                        FileName = System.IO.Path.GetFileName(file.FileName),
                        FileType = file.ContentType,
                        FileData = reader.ReadBytes(file.ContentLength)
                    });
                }
            }
            // the service is called only when at least one file survived the filter
            if (model.Attachments.Any())
            {
                _ticketsServiceClient.AddTicketAtachment(model);
            }
            return RedirectToAction("ShowTicketDetails", new { ticketId = model.TicketId });
        }
        public FileContentResult DownloadAttachments(int ticketId, int attachmentId)
        {
            var attachment = _ticketsServiceClient.GetAttachmentData(ticketId, attachmentId);
            if (attachment == null || attachment.FileData == null)
            {
                return null;
            }
            // the stored name is sent as the download file name, and a missing content type falls
            // back to application/octet-stream
            return File(attachment.FileData, string.IsNullOrEmpty(attachment.FileType) ? "application/octet-stream" : attachment.FileType, attachment.FileName);
        }
        #endregion
    }
}
