/*
 * Shows the stored display settings and saves changes posted back as a map of setting names to
 * values. The save builds a single update request tagged with the current user's id and answers
 * with a JSON boolean, not a page.
 */
namespace BRARENEX.Web.Controllers
{
	using System;

	using System.Collections.Generic;

	using System.Linq;

	using System.Web;

	using System.Web.Mvc;

	using BRARENEX.Web.Attributes.ActionFilter;

	using BRARENEX.Web.Common.Enums;


	using BRARENEX.Web.Common.ServiceClients;

	using BRARENEX.Web.Models.Shared;

	using System.Web.SessionState;



	public class DisplaySettingsController : BaseController

	{

		#region Constructors



		public DisplaySettingsController()

		{

			this.displaySettingsServiceClient = new DisplaySettingsServiceClient();

		}



		#endregion



		#region Methods



		[LayoutInjecter(Layouts.Detail)]

		public ActionResult Index()

		{

			ConfigurationItemsModel model = this.displaySettingsServiceClient.GetDisplaySettings();

			return this.View(model);

		}



		[HttpPost]

		public ActionResult SaveSettings(Dictionary<string, string> itemValues)

		{				   

			
				// Each dictionary key becomes the setting's SystemName with its value alongside;
				// an empty dictionary produces an empty list, which is still sent.
				List<ConfigurationItemInputModel> list =

					itemValues.Select(i => new ConfigurationItemInputModel

							{
								SystemName = i.Key,

								 

								Value = i.Value
							}).ToList();

				// All items go in one request, and a missing status is answered as false.
				var status = this.displaySettingsServiceClient.UpdateDisplaySettings(new ConfigurationItemsInputModel { UserId = UserContext.UserId, ConfigurationItems = list });

				// whether the back end saved them
				return this.Json(status != null && status.IsSuccess);

		 

		}



		#endregion



		#region Fields



		private readonly DisplaySettingsServiceClient displaySettingsServiceClient;



		#endregion

	}

}
