/*
 * Holds email records, SMTP delivery settings and email templates as property bags derived from
 * BusinessBaseObject, with no logic of their own beyond storing values. Email also serves as a
 * paged request through IPagedRequest, carrying sort and page properties next to its message
 * fields. The three classes share no state and call nothing in each other.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;
using Contracts;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// This class defines the properties of Email
    /// </summary>
    public class Email : BusinessBaseObject, IPagedRequest
{
    public int OwnerId { get; set; }

    public int EmailId { get; set; }

    public int EmailTemplateId { get; set; }

    public int RetryCount { get; set; }

    private int? _AddedBy;
    /// <summary>
    /// The setter stores the value unchanged, including null, so an unset AddedBy stays null rather
    /// than zero.
    /// </summary>
    public int? AddedBy
    {
      get { return _AddedBy; }
      set
      {
        _AddedBy = value;
      }
    }

    public bool EmailStatus { get; set; }

    public string EMailSubject { get; set; }

    public string ToAddress { get; set; }

    public string FromEmailAddress { get; set; }

    /// <summary>
    /// Both DateTime properties are non-nullable, so an unset date reads as DateTime.MinValue
    /// rather than null.
    /// </summary>
    public DateTime SentDate { get; set; }

    public DateTime LessThanSentDate { get; set; }

    public string CcAddress { get; set; }

    public string BccAddress { get; set; }

    public string EmailBody { get; set; }

    public string EmailType { get; set; }

    public string EmailErrorDescription { get; set; }

    public string Flag { get; set; }

    public string SortOrder { get; set; }

    public string SortBy { get; set; }

    /// <summary>
    /// CurrentPage and PageSize default to 0 and are not range-checked here.
    /// </summary>
    public int CurrentPage { get; set; }

    public int PageSize { get; set; }

    public override bool MapData(DataRow row)
    {
      return true;
    }
  }

    /// <summary>
    /// This class defines the properties of Email Delivery settings
    /// </summary>
    public class EmailDeliverySettings : BusinessBaseObject
{
    public int MailDeliverySettingsId { get; set; }

    public int UserId { get; set; }

    /// <summary>
    /// SmtpPort defaults to 0 when never assigned, and no port range is enforced in this class.
    /// </summary>
    public int SmtpPort { get; set; }

    // SmtpAuthentication cannot be nullable
    public bool SmtpAuthentication { get; set; }

    // EnableSsl cannot be nullable
    public bool EnableSsl { get; set; }

    public string MailDeliveryType { get; set; }

    public string DnsServer { get; set; }

    public string SmtpServer { get; set; }

    public string AuthUser { get; set; }

    public string AuthPassword { get; set; }

    public string FromAddress { get; set; }

    public string Flag { get; set; }

    public override bool MapData(DataRow row)
    {
      return true;
    }
  }


    public class EmailTemplate : BusinessBaseObject
{
    public int EmailTemplateId { get; set; }

    public string DisplayName { get; set; }

    public string SystemName { get; set; }

    public string Subject { get; set; }

    public string Body { get; set; }

    /// <summary>
    /// UserId and LanguageId are plain ints, so an unassigned value reads as 0.
    /// </summary>
    public int UserId { get; set; }

    public int LanguageId { get; set; }

    public override bool MapData(DataRow row)
    {
      return true;
    }
  }
}
