using BRARENEX.Web.Models.Shared;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Supplies the password complexity rules used by client-side checks.
    /// </summary>
    public class RemotePasswordComplexity 
    {
        public PasswordComplexityModel PasswordComplexity()
        {

            return new PasswordComplexityModel();

        }


    }
}
