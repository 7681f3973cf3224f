/*
 * Answers a post with a fixed list of three role pairs serialized as JSON inside a site response
 * marked SUCCESS, or a response marked ERROR if building the reply throws.
 */
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Amazon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session lets concurrent requests from one session run without waiting on each
    /// other for the session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AmazonController : BaseController
    {
        #region Private Fields

        private readonly AmazonServiceClient _dsPoco;
        #endregion

        #region Constructors

        public AmazonController()
        {
            _dsPoco = new AmazonServiceClient();
        }

      
        #endregion


        #region
        [HttpPost]
        public ActionResult GetAmazonSettings(AmazonModel input)
        {
            try
            {
                var roles = new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string, string>("Role1", "Administrator"),
                    new KeyValuePair<string, string>("Role2", "Customer"),
                    new KeyValuePair<string, string>("Role3", "SiteUser")
                };

                // The pairs are projected so the JSON carries lowercase "key" and "value" fields,
                // e.g. {"key":"Role1","value":"Administrator"}.
                var isValid = roles.Select(role => new
                {
                    key = role.Key,
                    value = role.Value
                });
                return Json(new SiteResponse<dynamic>
                {
                    Items = isValid,
                    Status = Models.Common.ResponseStatus.SUCCESS
                }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception)
            {
                // The error reply holds only the status, with no items.
                return Json(new SiteResponse<string>
                {
                    Status = Models.Common.ResponseStatus.ERROR
                }, JsonRequestBehavior.AllowGet);
            }

        #endregion
        }
    }
}
