namespace BRARENEX.Web.Controllers

{
	using BRARENEX.Web.Attributes.ActionFilter;


	using BRARENEX.Web.Common.Enums;

	using BRARENEX.Web.Common.ServiceClients;

	using BRARENEX.Web.Models.ClusterSetting;

	using BRARENEX.Web.Models.Servers;

	using System;



	using System.Web;

	using System.Web.Mvc;



	/// <summary>
	/// Session is read-only, so actions here can read session values but any writes made during a
	/// request are not kept.
	/// </summary>
	[SessionState(behavior: System.Web.SessionState.SessionStateBehavior.ReadOnly)]

	public class ClusterSettingsController : BaseController

	{

		#region Constructors



		public ClusterSettingsController()

		{

			this.clusterSettingsServiceClient = new ClusterSettingsServiceClient();

			this.serversServiceClient = new ServersServiceClient();

		}



		#endregion



		#region Methods



		/// <summary>
		/// The layout filter picks the detail layout for this view.
		/// </summary>
		[LayoutInjecter(Layouts.Detail)]

		public ActionResult Index()

		{

			 

				

				ClusterSettingsModel model = this.clusterSettingsServiceClient.GetClusterConfigurations(new ClusterConfigurationSearchModel());

		

				return this.View(model);

		

		}





		[HttpPost]

		public ActionResult SaveSettings(ClusterSettingsModel input)

		{

			// Returning null gives an empty result, so a post here sends nothing back and saves
			// nothing.
			return null;

		}



		#endregion

		#region Fields



		private readonly ClusterSettingsServiceClient clusterSettingsServiceClient;

		private readonly ServersServiceClient serversServiceClient;



		#endregion

	}

}
