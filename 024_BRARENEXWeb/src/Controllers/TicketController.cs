using System.Collections.Generic;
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
    /// Session is read-only here, so requests from one session are not serialized behind each other
    /// (uploads and downloads can run in parallel), and any session value written in this
    /// controller is not saved.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class TicketController : BaseController
    {
        private readonly TicketsServiceClient _ticketsServiceClient;
        private readonly SettingsServiceClient _settingsServiceClient;

        /// <summary>
        /// MVC builds a new controller for each request, so each request gets its own pair of
        /// service clients.
        /// </summary>
        public TicketController()
        {
            _ticketsServiceClient = new TicketsServiceClient();
            _settingsServiceClient = new SettingsServiceClient();
        }

        #region Category

        [LayoutInjecter(Layouts.List)]
        public ActionResult GetAllCategory()
        {
            return null;
        }

        public PartialViewResult ListCategories(CategorySearchModel searchModel)
        {
            return null;
        }

        public ActionResult DeleteCategory(int categoryId)
        {
            return null;
        }

        /// <summary>
        /// Only PUT requests reach this action. A form post or GET for an update gets no match
        /// here.
        /// </summary>
        [HttpPut]
        public ActionResult UpdateCategory(CategoryModel input)
        {
            return null;
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetCategoryDetail(int categoryId)
        {
            return null;
        }

        /// <summary>
        /// Restricted to POST so that a plain link or page load cannot create a category.
        /// </summary>
        [HttpPost]
        public ActionResult SaveCategory(CategoryModel categoryModel)
        {
            return null;
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddCategory()
        {
            return null;
        }

        public JsonResult GetAllTicketCategories()
        {
            return null;
        }


        #endregion

        #region Ticket
        public JsonResult GetTicketStatus()
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult GetAllMyTickets()
        {
            return null;
        }


        public PartialViewResult ListMyTickets(TicketSearchModel searchModel)
        {
            return null;
        }

        /// <summary>
        /// No verb attribute, so this action accepts any HTTP method, GET included.
        /// </summary>
        public ActionResult DeleteTicket(int ticketId)
        {
            return null;
        }

        /// <summary>
        /// Like DeleteTicket, this accepts any HTTP method.
        /// </summary>
        public ActionResult CloseTicket(int ticketId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult GetAllClientTickets()
        {
            return null;
        }

        public PartialViewResult ListClientTickets(TicketSearchModel searchModel)
        {
            return null;
        }

        public PartialViewResult ListUserTickets(int userId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult NewTicket()
        {
            return null;
        }

        public ActionResult SendNewTicket(TicketModel newTicket)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult ShowTicketDetails(int ticketId)
        {
            return null;
        }

        /// <summary>
        /// Only POST requests reach this action.
        /// </summary>
        [HttpPost]
        public ActionResult SendTicketResponse(TicketResponseModel ticketResponse)
        {
            return null;
        }

        #endregion

        #region [@ Ticket Attachments @]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult Attachments(int ticketId)
        {
            return null;
        }
        /// <summary>
        /// The model binder fills files from the posted form fields named files. It holds one entry
        /// per posted field, and it may be empty when nothing was posted.
        /// </summary>
        public ActionResult UploadAttachments(AttachmentsModel model, IEnumerable<HttpPostedFileBase> files)
        {
            return null;
        }
        public FileContentResult DownloadAttachments(int ticketId, int attachmentId)
        {
            return null;
        }
        #endregion
    }
}
