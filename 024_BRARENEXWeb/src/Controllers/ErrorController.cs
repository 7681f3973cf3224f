/*
 * Renders error pages. The Index and NotFound actions each log an error message constant together
 * with the action's own name, found by reflection, before rendering their view. UploadExceed
 * renders its view under the error layout without logging.
 */
namespace BRARENEX.Web.Controllers

{



	using BRARENEX.Common.Logging;

	using BRARENEX.Web.Common.Constants;


	using BRARENEX.Web.Common.Enums;

	using System;

	using System.Reflection;



	public class ErrorController : BaseController

	{

		public System.Web.Mvc.ActionResult Index()

		{

			LogHelper.Logger.Error(

				ExceptionMessages.ErrorCaller,

				MethodBase.GetCurrentMethod().Name);

			return this.View();

		}
		public System.Web.Mvc.ActionResult NotFound()

		{

			LogHelper.Logger.Error(

				ExceptionMessages.ActionNotFouund,

				MethodBase.GetCurrentMethod().Name);

			return this.View();

		}
		 

		

		[Attributes.ActionFilter.LayoutInjecter(Layouts.Error)]

		public System.Web.Mvc.ActionResult UploadExceed()

		{

			return this.View();

		}

		

	}

}
