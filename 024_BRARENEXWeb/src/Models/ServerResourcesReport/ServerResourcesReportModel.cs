using System.Collections.Generic;
namespace BRARENEX.Web.Models.ServerResourcesReport
{
  using BRARENEX.Web.Models.Shared;
  /// <summary>
  ///   Server Resources Report Model
  /// </summary>
  public class ServerResourcesReportModel:PaginationModel
  {

    /// <summary>
    ///   Initializes a new instance of the <see cref="ServerResourcesReportModel" /> class.
    /// </summary>
    public ServerResourcesReportModel()
    {
      // The report nests as server, then role, then resource; every level starts with an empty
      // list so a server with no roles or a role with no resources still renders.
      Servers = new List<ServersListModel>();
    }
    /// <summary>
    ///   Gets or sets the Server.
    /// </summary>
    /// <value>
    ///   The Server.
    /// </value>
    public IList<ServersListModel> Servers { get; set; }

    /// <summary>
    ///   Gets or sets the number of database servers.
    /// </summary>
    public int DatabaseServersCount { get; set; }

    /// <summary>
    ///   Gets or sets the number of application servers.
    /// </summary>
    public int AppServersCount { get; set; }

    /// <summary>
    ///   Gets or sets whether the report could not be read.
    /// </summary>
    public bool HasError { get; set; }
  }




  /// <summary>
  ///   ServerListModel Class
  /// </summary>
  public class ServersListModel
  {


    /// <summary>
    ///   Gets or sets the name of the Server.
    /// </summary>
    /// <value>
    ///   The name of the Server.
    /// </value>
    public string ServerName { get; set; }

    /// <summary>
    /// Init List
    /// </summary>
    public ServersListModel()
    {
      // The list starts empty rather than null, so a server with no roles shows up in the report
      // without a null check.
      Roles = new List<RolesListModel>();
    }

    /// <summary>
    /// Gets or sets the roles.
    /// </summary>
    /// <value>The roles.</value>
    public IList<RolesListModel> Roles { get; set; }

  }

  /// <summary>
  ///   RolesListModel Class
  /// </summary>
  public class RolesListModel
  {
    /// <summary>
    /// Gets or sets the name of the role.
    /// </summary>
    /// <value>The name of the role.</value>
    public string RoleName { get; set; }
    /// <summary>
    /// Init List
    /// </summary>
    public RolesListModel()
    {
      // The list starts empty rather than null, so a role with no resources can be looped over
      // safely.
      Resources = new List<ServerResourceModel>();
    }
    /// <summary>
    /// Gets or sets the resources.
    /// </summary>
    /// <value>The resources.</value>
    public IList<ServerResourceModel> Resources { get; set; }

    /// <summary>
    /// The roles of the catalogue offered on the server's roles editor.
    /// </summary>
    public IList<BRARENEX.Web.Models.Roles.RoleModel> Roles { get; set; }
    /// <summary>
    /// The roles the server holds.
    /// </summary>
    public IList<BRARENEX.Web.Models.ServerRoles.ServerRoleModel> ServerRoles { get; set; }
  }

  /// <summary>
  /// Server Resource Model
  /// </summary>
  public class ServerResourceModel
  {
    /// <summary>
    /// Gets or sets the name of the resource.
    /// </summary>
    /// <value>The name of the resource.</value>
    public string ResourceName { get; set; }
    /// <summary>
    /// Gets or sets the used quantity.
    /// </summary>
    /// <value>The used quantity.</value>
    public int UsedQuantity { get; set; }
    /// <summary>
    /// Gets or sets the name of the provider.
    /// </summary>
    /// <value>The name of the provider.</value>
    public string ProviderName { get; set; }
  }
}
