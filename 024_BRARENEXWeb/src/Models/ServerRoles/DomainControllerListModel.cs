using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.ServerRoles
{
  /// <summary>
  /// DomainControllers Model for View
  /// </summary>
  public class DomainControllersModel : StatusModel
  {
    /// <summary>
    /// Init List
    /// </summary>
    public DomainControllersModel()
    {
      // The list starts empty rather than null, so a view can enumerate it with no null check when
      // no domain controllers are found.
      DomainControllersList = new List<DomainControllerModel>();
    }
    /// <summary>
    /// Gets or sets the DomainControllers.
    /// </summary>
    /// <value>The DomainControllers.</value>
    public IList<DomainControllerModel> DomainControllersList { get; set; }
  }

  /// <summary>
  /// DomainController Model for View
  /// </summary>
  public class DomainControllerModel
  {
    /// <summary>
    /// Gets or sets the server identifier.
    /// </summary>
    /// <value>The server identifier.</value>
    public int ServerId { get; set; }
    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>The name.</value>
    public string Name { get; set; }
  }
}
