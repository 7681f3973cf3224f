namespace BRARENEX.Web.Models.Skype;

using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Shared;

/// <summary>
/// Unlike SkypeWorkflowModel, this model has no required attributes, so empty posted values pass
/// binding.
/// </summary>
public class SkypeWorkflowGeneralSettingsModel : TemplateModel
{
  public int WorkflowId { get; set; }

  public int LineURIId { get; set; }

  public string WorkflowName { get; set; }
  public string Description { get; set; }
  /// <summary>
  /// The name is spelled LineUri here but LineURI in SkypeWorkflowModel. Form fields bind by
  /// property name, so each view must match its own model.
  /// </summary>
  public string LineUri { get; set; }
  public string DisplayNumber { get; set; }
  public string Language { get; set; }

  public string TimeZone { get; set; }

  /// <summary>
  /// What the back end's settings route keeps: anonymity, federation and the welcome message's title.
  /// </summary>
  public bool Anonymous { get; set; }
  public bool IsFederationEmbedded { get; set; }
  public string WelcomeTitle { get; set; }
}
