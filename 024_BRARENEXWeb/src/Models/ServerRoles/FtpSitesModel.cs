using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.ServerRoles
{
  /// <summary>
  /// FTPs Model for View
  /// </summary>
  public class FtpSitesModel : StatusModel
  {
    /// <summary>
    /// Init List
    /// </summary>
    public FtpSitesModel()
    {
      // The list starts empty rather than null, so a view can loop over it even when the server
      // reports no FTP sites.
      FtpSites = new List<FtpSiteModel>();
    }
    /// <summary>
    /// Gets or sets the Ftp sites.
    /// </summary>
    /// <value>The Ftp sites.</value>
    public IList<FtpSiteModel> FtpSites { get; set; }
  }

  /// <summary>
  /// Ftp Model for View
  /// </summary>
  public class FtpSiteModel
  {
    /// <summary>
    /// Gets or sets the server identifier.
    /// </summary>
    /// <value>The server identifier.</value>
    public int ServerId { get; set; }
    /// <summary>
    /// Gets or sets the type of the ftp server.
    /// </summary>
    /// <value>The type of the ftp server.</value>
    public string FtpServerType { get; set; }
    /// <summary>
    /// Gets or sets the name of the site.
    /// </summary>
    /// <value>The name of the site.</value>
    public string SiteName { get; set; }
    /// <summary>
    /// Gets or sets the name of the ftp site.
    /// </summary>
    /// <value>The name of the ftp site.</value>
    public string FtpSiteName { get; set; }
    /// <summary>
    /// Gets or sets the name of the serv uini.
    /// </summary>
    /// <value>The name of the serv uini.</value>
    public string ServUiniPath { get; set; }
    
  }
}
