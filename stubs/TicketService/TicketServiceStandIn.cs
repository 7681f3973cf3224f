// Stand-in for the ticket service: the HTTP service the back end's TicketTransaction keeps trouble tickets at
// (tickets, their replies and attachments, and the ticket categories; JSON bodies in the shapes of the back end's
// ticket DTOs). It keeps them in memory: a new ticket gets its id, its number (yyMMdd-id) and the status Open, a
// reply counts on its ticket, a deleted ticket goes with its replies and attachments, and lists are searched and
// paged as asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Stubs.TicketService
{
    public class TicketServiceStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private readonly List<JObject> _tickets = new List<JObject>();
        private readonly List<JObject> _replies = new List<JObject>();
        private readonly List<JObject> _attachments = new List<JObject>();
        private readonly List<JObject> _categories = new List<JObject>();
        private int _nextId;

        #endregion

        #region Constructor

        /// <summary>
        /// A ticket service answering at the prefix (for example http://127.0.0.1:8096/).
        /// </summary>
        public TicketServiceStandIn(string prefix)
        {
            _listener.Prefixes.Add(prefix);
        }

        #endregion

        #region Public Methods

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        #endregion

        #region Private Methods

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var segments = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            var query = context.Request.QueryString;
            int id = segments.Length > 1 ? int.Parse(segments[1]) : 0;
            JToken answer;
            lock (_lock)
            {
                answer = Route(context.Request.HttpMethod, segments[0], id, query, string.IsNullOrEmpty(body) ? null : JObject.Parse(body));
            }
            context.Response.StatusCode = answer == null ? 404 : 200;
            byte[] bytes = Encoding.UTF8.GetBytes(answer == null ? "{}" : answer.ToString(Formatting.None));
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private JToken Route(string method, string resource, int id, System.Collections.Specialized.NameValueCollection query, JObject body)
        {
            switch (method + " " + resource + (id == 0 ? string.Empty : "/id"))
            {
                case "GET tickets": return ListTickets(query);
                case "GET tickets/id": return Find(_tickets, "TicketId", id);
                case "POST tickets": return AddTicket(body);
                case "PUT tickets/id": return Merge(Find(_tickets, "TicketId", id), body, "Subject", "Details", "TicketStatus", "Category", "Priority", "ModifiedBy");
                case "DELETE tickets/id": return DeleteTicket(id);
                case "POST ticket-replies": return AddReply(body);
                case "GET ticket-replies/id":
                    var replies = _replies.Where(r => (int)r["TicketId"] == id).ToList();
                    return new JObject { ["TicketResponses"] = new JArray(replies), ["TotalRecords"] = replies.Count };
                case "GET categories":
                    var categories = _categories.Where(c => (int)c["DeletedBy"] == 0).OrderBy(c => (string)c["DisplayName"]).ToList();
                    return new JObject { ["Categories"] = new JArray(categories), ["TotalRecords"] = categories.Count };
                case "GET categories/id": return Find(_categories, "CategoryId", id);
                case "POST categories": return AddCategory(body);
                case "PUT categories/id": return Merge(Find(_categories, "CategoryId", id), body, "DisplayName", "Description", "IsInternal");
                case "DELETE categories/id":
                    var category = Find(_categories, "CategoryId", id);
                    if (category == null || (int)category["DeletedBy"] != 0) return null;
                    category["DeletedBy"] = int.Parse(query["deletedBy"] ?? "0");
                    category["DateDeleted"] = DateTime.UtcNow;
                    return new JObject();
                case "POST ticket-attachments": return AddAttachments(body);
                case "GET ticket-attachments":
                    int ticketId = int.Parse(query["ticketId"] ?? "0");
                    return new JObject { ["TicketId"] = ticketId, ["Attachments"] = new JArray(_attachments.Where(a => (int)a["TicketId"] == ticketId).Select(WithoutData)) };
                case "GET ticket-attachments/id": return Find(_attachments, "AttachmentId", id);
                default: return null;
            }
        }

        /// <summary>
        /// The tickets the user opened, or with the flag ClientTickets those opened to it (all without a user), of
        /// the number, part of the subject, status and category asked for, newest first, one page of them.
        /// </summary>
        private JObject ListTickets(System.Collections.Specialized.NameValueCollection query)
        {
            int userId = int.Parse(query["UserId"] ?? "0");
            bool clientTickets = string.Equals(query["Flag"], "ClientTickets", StringComparison.OrdinalIgnoreCase);
            var tickets = _tickets.Where(t =>
                    (userId == 0 || (int)t[clientTickets ? "ToUserId" : "FromUserId"] == userId)
                    && Matches(query["TicketNumber"], (string)t["TicketNumber"], false)
                    && Matches(query["Subject"], (string)t["Subject"], true)
                    && Matches(query["TicketStatus"], (string)t["TicketStatus"], false)
                    && Matches(query["Category"], (string)t["Category"], false))
                .OrderByDescending(t => (int)t["TicketId"]).ToList();
            int pageSize = int.Parse(query["PageSize"] ?? "0");
            int page = Math.Max(int.Parse(query["CurrentPage"] ?? "1"), 1);
            var shown = pageSize > 0 ? tickets.Skip((page - 1) * pageSize).Take(pageSize) : tickets;
            return new JObject { ["Tickets"] = new JArray(shown), ["TotalRecords"] = tickets.Count };
        }

        private static bool Matches(string asked, string value, bool part)
        {
            return string.IsNullOrEmpty(asked) || (part
                ? (value ?? string.Empty).IndexOf(asked, StringComparison.OrdinalIgnoreCase) >= 0
                : string.Equals(asked, value, StringComparison.OrdinalIgnoreCase));
        }

        private JObject AddTicket(JObject ticket)
        {
            var now = DateTime.UtcNow;
            ticket["TicketId"] = ++_nextId;
            ticket["TicketNumber"] = now.ToString("yyMMdd") + "-" + _nextId;
            ticket["TicketStatus"] = "Open";
            ticket["IssueDate"] = now;
            ticket["DateModified"] = now;
            ticket["TotalResponses"] = 0;
            _tickets.Add(ticket);
            return ticket;
        }

        private JObject DeleteTicket(int id)
        {
            var ticket = Find(_tickets, "TicketId", id);
            if (ticket == null) return null;
            _tickets.Remove(ticket);
            _replies.RemoveAll(r => (int)r["TicketId"] == id);
            _attachments.RemoveAll(a => (int)a["TicketId"] == id);
            return new JObject();
        }

        private JObject AddReply(JObject reply)
        {
            var ticket = Find(_tickets, "TicketId", (int)reply["TicketId"]);
            if (ticket == null) return null;
            reply["TicketResponseId"] = ++_nextId;
            reply["DateAdded"] = DateTime.UtcNow;
            if (string.IsNullOrEmpty((string)reply["ResponseTitle"])) reply["ResponseTitle"] = ticket["Subject"];
            _replies.Add(reply);
            ticket["TotalResponses"] = (int)ticket["TotalResponses"] + 1;
            ticket["DateModified"] = reply["DateAdded"];
            ticket["ModifiedBy"] = reply["ResponderId"];
            return reply;
        }

        private JObject AddCategory(JObject category)
        {
            category["CategoryId"] = ++_nextId;
            category["DateAdded"] = DateTime.UtcNow;
            category["DeletedBy"] = 0;
            _categories.Add(category);
            return category;
        }

        private JObject AddAttachments(JObject attachments)
        {
            var ticketId = (int)attachments["TicketId"];
            if (Find(_tickets, "TicketId", ticketId) == null) return null;
            foreach (JObject attachment in (JArray)attachments["Attachments"] ?? new JArray())
            {
                attachment["AttachmentId"] = ++_nextId;
                attachment["TicketId"] = ticketId;
                _attachments.Add(attachment);
            }
            var ticket = Find(_tickets, "TicketId", ticketId);
            ticket["TicketAttachments"] = _attachments.Count(a => (int)a["TicketId"] == ticketId);
            return new JObject { ["TicketId"] = ticketId, ["Attachments"] = new JArray(_attachments.Where(a => (int)a["TicketId"] == ticketId).Select(WithoutData)) };
        }

        private static JObject WithoutData(JObject attachment)
        {
            var copy = (JObject)attachment.DeepClone();
            copy.Remove("FileData");
            return copy;
        }

        private static JObject Find(List<JObject> items, string key, int id)
        {
            return items.FirstOrDefault(i => (int)i[key] == id);
        }

        /// <summary>
        /// The item with the fields given changed (a field not sent keeps its value), or null when it is not there.
        /// </summary>
        private static JObject Merge(JObject item, JObject changes, params string[] fields)
        {
            if (item == null) return null;
            foreach (var field in fields.Where(f => changes[f] != null && changes[f].Type != JTokenType.Null))
            {
                item[field] = changes[field];
            }
            item["DateModified"] = DateTime.UtcNow;
            return item;
        }

        #endregion
    }
}
