/*
 * Defines the view-model classes that carry help-desk ticket data between the web layer and its
 * views: a ticket with its responses and attachments, a list of tickets, a single response, a list
 * of responses with a record count, and a category. Required text fields carry LocalizedRequired,
 * with message keys from the "tickets" resource set. Several read-only string properties derive
 * display text from stored fields on each read. Those marked IgnoreDataMember are left out by
 * data-contract serialization, so only the underlying values travel.
 */
using System;
using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Web;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Tickets
{
    /// <summary>
    ///  ModelClass|Mode=Add|ModelType=ModelClass|Model=TicketModel|ParentType=None|Parent=None|Entity=None||NewMethod=False|Fields=System.Int32:TicketId:True:True:None><System.String:TicketNumber:False:True:None><System.Int32:FromUserId:False:True:Kullanıcı İsmi><System.Int32:ToUserId:False:True:Kullanıcı İsmi><System.String:Subject:False:True:None><System.String:Details:False:True:None><System.String:TicketStatus:False:True:None><System.String:Category:False:True:None><System.String:Priority:False:True:None><System.DateTime:DateModified:False:True:None><System.Boolean:SendEmail:False:True:Durum><System.Int32:ModifiedBy:False:True:Kullanıcı İsmi><System.Int32:TotalResponses:False:True:None>|- NewMethod True Fields System.Int32:TicketId:True:True:None><System.String:TicketNumber:False:True:None><System.Int32:FromUserId:False:True:Kullanıcı İsmi><System.Int32:ToUserId:False:True:Kullanıcı İsmi><System.String:Subject:False:True:None><System.String:Details:False:True:None><System.String:TicketStatus:False:True:None><System.String:Category:False:True:None><System.String:Priority:False:True:None><System.DateTime:DateModified:False:True:None><System.Boolean:SendEmail:False:True:Durum><System.Int32:ModifiedBy:False:True:Kullanıcı İsmi><System.Int32:TotalResponses:False:True:None>
    /// </summary>
	public class TicketModel : TemplateModel 
	{
        /// <summary>
        /// Responses belonging to this ticket. Nothing here initializes the list, so it stays null
        /// until a caller assigns it.
        /// </summary>
        public IList<TicketResponseModel> TicketResponses { get; set; }
        private CaptionDelegate TicketResponsesDisplay { get; set; }

        /// <summary>
        /// Attachments are likewise null until assigned. TicketAttachments below is a separate
        /// stored number and is not computed from this list.
        /// </summary>
        public IList<AttachmentModel> Attachments { get; set; }


	    /// <summary>
	    /// Numeric identifier of the ticket. TicketNumber is separate text, exposed unchanged
	    /// through TicketNumberDisplay.
	    /// </summary>
	    public int TicketId { get; set; }

        public string TicketNumber { get; set; }
                            /// <summary>
        /// Display|CaptionName=TicketNumberDisplay|EntityMember=None
        /// </summary>
        public string TicketNumberDisplay { get { return TicketNumber; } }
        /// <summary>
        /// Display|CaptionName=TicketAttachments|EntityMember=None
        /// </summary>
        public int TicketAttachments { get; set; }
        /// <summary>
        /// Sender and recipient user ids. They stay 0 when never set.
        /// </summary>
        public int FromUserId { get; set; }
        public int ToUserId { get; set; }

        /// <summary>
        /// Subject carries LocalizedRequired with key JS1 of the "tickets" set. SubjectTrimmed
        /// derives from it and returns null when Subject is null.
        /// </summary>
        [LocalizedRequired("tickets", "JS1")]
        public string Subject { get; set; }

        /// <summary>
        /// TicketResponseModel.Details below uses the same JS2 key, so both fields share one
        /// message.
        /// </summary>
        [LocalizedRequired("tickets", "JS2")]
        public string Details { get; set; }

        /// <summary>
        /// Status, category and priority are free text. StatusDisplayName and PriorityDisplayName
        /// return them unchanged, with no lookup.
        /// </summary>
        public string TicketStatus { get; set; }
        public string Category { get; set; }
        public string Priority { get; set; }
     
        /// <summary>
        /// IssueDate defaults to DateTime.MinValue when never set, and IssueDateDisplayValue and
        /// HcIssueDate then format that default.
        /// </summary>
        public DateTime IssueDate { get; set; }

        


        /// <summary>
        /// The attribute sits above the doc comment but still applies to IssueDateDisplayValue.
        /// ToString without a format uses the current thread culture, so the text varies with
        /// culture.
        /// </summary>
        [IgnoreDataMember]
        /// <summary>
        /// Display|CaptionName=IssueDateDisplayValue|EntityMember=None
        /// </summary>
        public string IssueDateDisplayValue { get { return IssueDate.ToString(); } }

        
        


        /// <summary>
        /// HcDateModified formats this value with the culture-dependent ToString on every read.
        /// </summary>
        public DateTime DateModified { get; set; }
        public bool SendEmail { get; set; }
        public int ModifiedBy { get; set; }
        /// <summary>
        /// TotalResponses is stored as given and is not computed from TicketResponses.Count.
        /// </summary>
        public int TotalResponses { get; set; }

        public string ClientName { get; set; }

        /// <summary>
        /// DisplayOnly|CaptionName=SubjectTrimmed|EntityMember=Subject
        /// </summary>
        [IgnoreDataMember]
        public string SubjectTrimmed { get { return Subject == null ? null : Subject.Trim(); } }

        /// <summary>
        /// Display|CaptionName=HcDateModified|EntityMember=DateModified
        /// </summary>
        [IgnoreDataMember]
        public string HcDateModified { get { return DateModified.ToString(); } }
        
        /// <summary>
        /// Display|CaptionName=HcIssueDate|EntityMember=IssueDate
        /// </summary>
        [IgnoreDataMember]
        public string HcIssueDate { get { return IssueDate.ToString(); } }

        /// <summary>
        /// Display|CaptionName=StatusDisplayName|EntityMember=TicketStatusField|Description=Only the name used in displaying status.||ControllerTemplateTypes=Main.Display><Create||ModelTemplateTypes=Main.List><Display><Edit
        /// </summary>
          public string StatusDisplayName { get { return TicketStatus; } }

        /// <summary>
        /// Display|CaptionName=PriorityDisplayName|EntityMember=TicketPriorityField|Description=Only the name used in displaying status.||ControllerTemplateTypes=Main.Display><Create||ModelTemplateTypes=Main.List><Display><Edit
        /// </summary>

          public string PriorityDisplayName { get { return Priority; } }

}

/// <summary>
/// List of tickets whose paging state comes from PaginationModel. TotalRecords is assigned
/// independently of Tickets.Count.
/// </summary>
public class TicketsModel : PaginationModel
    {
        public IList<TicketModel> Tickets { get; set; }
        public int TotalRecords { get; set; }
        
    }

    /// <summary>
    ///  ModelClass|Mode=Add|ModelType=ModelClass|Model=TicketResponseModel|ParentType=None|Parent=None|Entity=None||NewMethod=False|Fields=System.Int32:TicketResponseId:True:True:None><System.Int32:TicketId:False:True:None><System.String:ResponseTitle:False:True:None><System.String:Details:False:True:None><System.Int32:ResponderId:False:True:Kullanıcı İsmi><System.String:ResponderName:False:True:None><System.DateTime:DateAdded:False:True:None><System.Boolean:IsEscalated:False:True:Etiket>
    /// </summary>
	public class TicketResponseModel : StatusModel  
	{

	    /// <summary>
	    /// TicketId ties a response back to TicketModel.TicketId, and TicketResponseId identifies
	    /// the response itself.
	    /// </summary>
	    public int TicketResponseId { get; set; }
        public int TicketId { get; set; }
        public string ResponseTitle { get; set; }

        [LocalizedRequired("tickets", "JS2")]
        public string Details { get; set; }

        /// <summary>
        /// The responder's id and display name are stored separately, and nothing here keeps them
        /// in step.
        /// </summary>
        public int ResponderId { get; set; }
        public string ResponderName { get; set; }

        /// <summary>
        /// DateAdded is DateTime.MinValue when never set.
        /// </summary>
        public DateTime DateAdded { get; set; }

        
        public bool IsEscalated { get; set; }
        
        

	}

    /// <summary>
    ///  ModelClass|Mode=Add|ModelType=ModelClass|Model=TicketResponsesModel|ParentType=None|Parent=None|Entity=None||NewMethod=False|Fields=
    /// </summary>
	public class TicketResponsesModel : StatusModel  
	{
        
        /// <summary>
        /// Same shape as TicketsModel, but the class derives from StatusModel instead of
        /// PaginationModel.
        /// </summary>
        public IList<TicketResponseModel> TicketResponses { get; set; }
        

        
        public int TotalRecords { get; set; }
        
        
        
        
    }

    /// <summary>
    ///  ModelClass|Mode=Add|ModelType=ModelClass|Model=CategoryModel|ParentType=None|Parent=None|Entity=None||NewMethod=False|Fields=System.Int32:CategoryId:True:True:None><System.String:DisplayName:False:True:None><System.String:Description:False:True:None><System.Boolean:IsInternal:False:True:Etiket>
    /// </summary>
	public class CategoryModel : TemplateModel  
	{

	    /// <summary>
	    /// Category identifier. DisplayName carries LocalizedRequired with key JS3.
	    /// </summary>
	    public int CategoryId { get; set; }
        [LocalizedRequired("tickets", "JS3")]
        public string DisplayName { get; set; }

        public string Description { get; set; }
        /// <summary>
        /// IsInternal is only stored here, and nothing in these classes reads it.
        /// </summary>
        public bool IsInternal { get; set; }
        
        
        
        
        

	}
}
