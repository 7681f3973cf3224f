/*
 * Loads every cluster configuration section for display and saves an edited set posted back from
 * the form. Before saving, each posted section that is an object has blank entries removed from
 * its string lists. Each remaining non-null section then goes to its own add-or-update call on the
 * cluster settings service client, in a fixed order. Only the first refusal is kept in TempData,
 * and control always returns to Index, which reloads the data.
 */
namespace BRARENEX.Web.Controllers

{
	using BRARENEX.Web.Attributes.ActionFilter;


	using BRARENEX.Web.Common.Enums;

	using BRARENEX.Web.Common.ServiceClients;

	using BRARENEX.Web.Models.ClusterSetting;

	using BRARENEX.Web.Models.Servers;

	using BRARENEX.Web.Models.Shared;

	using System.Collections.Generic;

	using System.Linq;

	using System;



	using System.Web;

	using System.Web.Mvc;



	/// <summary>
	/// Read-only session state lets the actions read the session without holding it exclusively, so
	/// requests from one user need not queue behind each other.
	/// </summary>
	[SessionState(behavior: System.Web.SessionState.SessionStateBehavior.ReadOnly)]

	public class ClusterSettingsController : BaseController

	{

		#region Constructors



		/// <summary>
		/// Both service clients are created once per controller instance and kept in readonly
		/// fields.
		/// </summary>
		public ClusterSettingsController()

		{

			this.clusterSettingsServiceClient = new ClusterSettingsServiceClient();

			this.serversServiceClient = new ServersServiceClient();

		}



		#endregion



		#region Methods



		[LayoutInjecter(Layouts.Detail)]

		public ActionResult Index()

		{

			 

				

				// An empty search model asks the service for the configurations under default
				// criteria rather than a filtered subset.
				ClusterSettingsModel model = this.clusterSettingsServiceClient.GetClusterConfigurations(new ClusterConfigurationSearchModel());

		

				return this.View(model);

		

		}





		[HttpPost]

		public ActionResult SaveSettings(ClusterSettingsModel input)

		{

			// each section posted is saved (or, not active, removed) through its route; the
			// providers' empty boxes are not providers (the models' write-only Status is no section)
			foreach (var section in typeof(ClusterSettingsModel).GetProperties().Where(p => p.CanRead).Select(p => p.GetValue(input)).Where(v => v != null && !(v is string) && !(v is bool)))
				foreach (var list in section.GetType().GetProperties().Where(p => p.CanRead).Select(p => p.GetValue(section)).OfType<List<string>>())
					list.RemoveAll(string.IsNullOrWhiteSpace);

			// The collection initializer runs every call in written order before any status is
			// checked, so a refused section does not stop later sections from being saved. A
			// section posted as null gets a null placeholder instead of a call.
			var statuses = new List<StatusModel>
			{
				input.WinClusterDns == null ? null : this.clusterSettingsServiceClient.AddUpdateWindowsDnsClusterConfigurations(input.WinClusterDns),
				input.WinClusterWeb == null ? null : this.clusterSettingsServiceClient.AddUpdateWindowsWebClusterConfigurations(input.WinClusterWeb),
				input.WinClusterMail == null ? null : this.clusterSettingsServiceClient.AddUpdateWindowsMailClusterConfigurations(input.WinClusterMail),
				input.WinClusterDatabase == null ? null : this.clusterSettingsServiceClient.AddUpdateWindowsDatabaseClusterConfigurations(input.WinClusterDatabase),
				input.WinClusterVirtualization == null ? null : this.clusterSettingsServiceClient.AddUpdateWindowsVirtualizationClusterConfigurations(input.WinClusterVirtualization),
				input.ClusterSharePoint == null ? null : this.clusterSettingsServiceClient.AddUpdateSharePointClusterConfigurations(input.ClusterSharePoint),
				input.LinClusterDns == null ? null : this.clusterSettingsServiceClient.AddUpdateLinuxDnsClusterConfigurations(input.LinClusterDns),
				input.LinClusterWeb == null ? null : this.clusterSettingsServiceClient.AddUpdateLinuxWebClusterConfigurations(input.LinClusterWeb),
				input.LinClusterMail == null ? null : this.clusterSettingsServiceClient.AddUpdateLinuxMailClusterConfigurations(input.LinClusterMail),
				input.LinClusterDatabase == null ? null : this.clusterSettingsServiceClient.AddUpdateLinuxDatabaseClusterConfigurations(input.LinClusterDatabase),
				input.LinClusterVirtualization == null ? null : this.clusterSettingsServiceClient.AddUpdateLinuxVirtualizationClusterConfigurations(input.LinClusterVirtualization),
				input.RemoteClusterVirtualization == null ? null : this.clusterSettingsServiceClient.AddUpdateRemoteVirtualizationClusterConfigurations(input.RemoteClusterVirtualization),
				input.ClusterExchange == null ? null : this.clusterSettingsServiceClient.AddUpdateExchangeClusterConfigurations(input.ClusterExchange),
				input.ClusterSkype == null ? null : this.clusterSettingsServiceClient.AddUpdateSkypeClusterConfigurations(input.ClusterSkype),
				input.ClusterActiveDirectory == null ? null : this.clusterSettingsServiceClient.AddUpdateActiveDirectoryClusterConfigurations(input.ClusterActiveDirectory),
				input.ClusterAmazon == null ? null : this.clusterSettingsServiceClient.AddUpdateAmazonClusterConfigurations(input.ClusterAmazon),
				input.CloudClusterVirtualization == null ? null : this.clusterSettingsServiceClient.AddUpdateCloudVirtualizationClusterConfigurations(input.CloudClusterVirtualization),
				input.ClusterMsOnline == null ? null : this.clusterSettingsServiceClient.AddUpdateMsOnlineClusterConfigurations(input.ClusterMsOnline)
			};

			// Null placeholders are skipped, and only the first refusal in list order is reported;
			// if both the Windows web and mail sections fail, the message shown comes from the web
			// section.
			var refused = statuses.FirstOrDefault(s => s != null && !s.IsSuccess);
			if (refused != null)
			{
				// The description is preferred, and the code is used when the description is null
				// or empty; TempData keeps the message across the redirect into the next request.
				this.TempData["ClusterSettingsError"] = string.IsNullOrEmpty(refused.ErrorDesc) ? refused.ErrorCode : refused.ErrorDesc;
			}
			// Redirecting after the post, whether it succeeded or failed, makes Index fetch fresh
			// data, and a browser refresh does not resubmit the form.
			return this.RedirectToAction("Index");

		}



		#endregion

		#region Fields



		private readonly ClusterSettingsServiceClient clusterSettingsServiceClient;

		private readonly ServersServiceClient serversServiceClient;



		#endregion

	}

}
