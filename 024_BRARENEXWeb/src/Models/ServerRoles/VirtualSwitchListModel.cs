using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.ServerRoles
{
  /// <summary>
  /// ViritualMachine Switch List Model For View
  /// </summary>
  public class VirtualSwitchListModel : StatusModel
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="VirtualSwitchListModel"/> class.
    /// </summary>
    public VirtualSwitchListModel()
    {
      // The list starts empty rather than null, so a host with no virtual switches renders as an
      // empty list instead of failing.
      VirtualSwitches = new List<VirtualSwitchModel>();
    }
    /// <summary>
    /// Gets or sets the ViritualMachine switches.
    /// </summary>
    /// <value>The ViritualMachine switches.</value>
    public IList<VirtualSwitchModel> VirtualSwitches { get; set; }
  }
  /// <summary>
  /// VirtualMachine Model For View
  /// </summary>
  public class VirtualizationServerModel
  {
    /// <summary>
    /// Gets or sets the server ip.
    /// </summary>
    /// <value>The server ip.</value>
    public string ServerIp { get; set; }
    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    /// <value>The type.</value>
    public string Type { get; set; }
    /// <summary>
    /// Held apart from ServerIp, so a view or caller can keep both an IP and a separate address for
    /// the same host.
    /// </summary>
    public string ServerAddress { get; set; }
    /// <summary>
    /// Gets or sets the domain.
    /// </summary>
    /// <value>The domain.</value>
    public string Domain { get; set; }
    /// <summary>
    /// Gets or sets the auth user.
    /// </summary>
    /// <value>The auth user.</value>
    public string AuthUser { get; set; }
    /// <summary>
    /// Gets or sets the auth pass.
    /// </summary>
    /// <value>The auth pass.</value>
    public string AuthPass { get; set; }

    /// <summary>
    /// Zero when never set, since an int property defaults to zero; callers reading it cannot tell
    /// an unset version from a real zero.
    /// </summary>
    public int Version { get; set; }

    /// <summary>
    /// Null when never set; the model itself does not check that it holds a well-formed URL.
    /// </summary>
    public string APIUrl { get; set; }
   
  }
  /// <summary>
  ///   VirtualMachine Switch Model For View
  /// </summary>
  public class VirtualSwitchModel
  {
    /// <summary>
    /// Gets or sets the switch id.
    /// </summary>
    /// <value>The switch id.</value>
    public string SwitchId { get; set; }
    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>The name.</value>
    public string Name { get; set; }
  }
}
