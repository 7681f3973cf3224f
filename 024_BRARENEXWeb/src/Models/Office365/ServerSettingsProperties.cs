/*
 * Holds two text settings for an Office 365 server, its region and default domain, as plain
 * settable strings.
 */
using System.Runtime.CompilerServices;
namespace BRARENEX.Web.Models.Office365
{
    public class ServerSettingsProperties
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerSettingsProperties()
        {
        }

        public string Region
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        public string DefaultDomain
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }
    }
}
