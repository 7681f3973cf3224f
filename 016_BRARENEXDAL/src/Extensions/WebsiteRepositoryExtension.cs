/*
 * Adds per-website update calls and a name check as extension methods on IRepository<Website>, so
 * any such repository can call them as repo.UpdatePhp(...) and so on. Every method except
 * IsWebsiteAlreadyExists identifies the site by its int websiteId. IsWebsiteAlreadyExists takes a
 * website name instead and returns a bool.
 */
using System.Runtime.CompilerServices;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Repositories;

namespace BRARENEX.DAL.Extensions {
	public static class WebsiteRepositoryExtension {

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateDotnetVersion(this IRepository<Website> repo, int websiteId, string dotnetVersion) {

			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdatePhp(this IRepository<Website> repo, int websiteId, string phpVersion) {

			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateColdFusion(this IRepository<Website> repo, int websiteId, bool coldFusionEnalbed) {

			

		}
				
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdatePerl(this IRepository<Website> repo, int websiteId, bool perlEnabled) {

			
		}

		/// <summary>
		/// The address and the isNameBased flag are supplied together in one call, so a caller
		/// changing either must pass both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateIPAddress(this IRepository<Website> repo, int websiteId, string ipAddress, bool isNameBased) {

			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateCResourceId(this IRepository<Website> repo, int websiteId, int cResourceId) {

			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateWebstieStatus(this IRepository<Website> repo, int websiteId, string status) {
        }

		/// <summary>
		/// This takes a bool, unlike UpdateWebstieStatus just above, which takes its status as a
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateWebstieStatType(this IRepository<Website> repo, int websiteId, bool statsStatus) {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static bool IsWebsiteAlreadyExists(this IRepository<Website> repo, string websiteName) {
			bool existingWebsite=true;
			return existingWebsite;

		}


		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void UpdateWebsiteRootPath(this IRepository<Website> repo, int websiteId, string rootPath) {
          

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static void TransferWebsite(this 
			IRepository<Website> repo, int websiteId, int ownerId) {
			

		}
	}
}
