/*
 * Empty subclass of Path; all of its members come from that base.
 */
using System.Web;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class PerlObject : Path
    {
    }
}
