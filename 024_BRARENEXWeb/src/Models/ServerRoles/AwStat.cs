/*
 * Empty subclass of Enabled; every member it has comes from that base class.
 */
using System.Web;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class AwStat : Enabled
    {
    }
}
