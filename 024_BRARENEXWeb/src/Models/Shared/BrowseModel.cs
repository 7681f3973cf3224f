/*
 * Carries the state of one browse request as plain properties. It holds the folder, file and type
 * fields it inherits, plus address, role, host, server, path, drive and repository values. Every
 * value is a string except SkipFiles, which is a bool.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Shared
{
    public class BrowseModel : BrowseFileModel
    {        
        public string Ip { set; get; }
        public string RoleId { set; get; }
        public string Host { set; get; }

        public string ServerId { set; get; }
        public string ServerType { set; get; }

        public bool SkipFiles { set; get; }
        public string BasePath { set; get; }
        public string SelectedValue { set; get; }

        public string IsVirtualization { set; get; }
        public string SelectedDrive { set; get; }
        public string UpdatedPath { set; get; }

        public string RepositoryId { set; get; }


    }
}
