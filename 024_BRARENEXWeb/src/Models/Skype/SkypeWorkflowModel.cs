/*
 * Holds one Skype workflow for the add and edit forms: its identity, owning organization, SIP and
 * line URI addressing, on/off flags, recipients, managers and welcome message. Three text fields
 * are marked required through localized validation, so a form missing any of them fails model
 * validation with an error caption taken from the add-skypeworkflow page.
 */
namespace BRARENEX.Web.Models.Skype;

using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using Models.Organizations;
using Shared;

public class SkypeWorkflowModel : TemplateModel
{
  private CaptionDelegate Captions { get; set; }

  public int WorkflowId { get; set; }

  /// <summary>
  /// The second argument picks the error caption within the add-skypeworkflow page. WorkflowName,
  /// Description and SIPAddress are the only fields this model marks as required.
  /// </summary>
  [LocalizedRequired("add-skypeworkflow", "JS2")]
  public string WorkflowName { get; set; }

  [LocalizedRequired("add-skypeworkflow", "JS3")]
  public string Description { get; set; }

  public string LanguageName { get; set; }

  public int OrganizationId { get; set; }
  public string OrganizationName { get; set; }

  [LocalizedRequired("add-skypeworkflow", "JS4")]
  public string SIPAddress { get; set; }
  public string DisplayNumber { get; set; }
  public string Type { get; set; }

  public string GUID { get; set; }
  public int ServerRoleId { get; set; }

  public int LineURIId { get; set; }
  public string LineURI { get; set; }

  public bool IsDisabled { get; set; }
  public bool IsActivated { get; set; }
  public bool IsFederationEnabled { get; set; }
  public bool IsAnonymityEnabled { get; set; }

  public string WorkflowIdentity { get; set; }

  public string SIPDomain { get; set; }
  public string TimeZone { get; set; }
  public string ApplicationServiceName { get; set; }
  public string Status { get; }

  public int OwnerId { get; set; }

  public IList<string> RecipientsAddresses { get; set; }

  public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }

  public string ExistingRecipients { get; set; }

  public IList<string> Managers { get; set; }

  public bool IsWelcomeMessage { get; set; }
  public bool IsMessageText { get; set; }
  public string WelcomeText { get; set; }

  /// <summary>
  /// MVC model binding creates the model through this parameterless constructor before it fills in
  /// the properties.
  /// </summary>
  public SkypeWorkflowModel()
  { }
}
