using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The answer a grid page's script reads after a change: whether it was made, and the errors of the fields
    /// refused, by field name.
    /// </summary>
    public class KendoGridResult
    {
        public object Data { get; set; }
        public Dictionary<string, List<string>> Errors { get; set; }
    }

    public static class KendoGridResultExtensions
    {
        /// <summary>
        /// The outcome of a change for a page's script: { Success } from a flag, or from the back end's answer, which
        /// carries an error code when the change was refused (a change made is answered with no body or the values
        /// saved).
        /// </summary>
        public static object objJsonResult(this Controller controller, object result)
        {
            return new { Success = result is bool flag ? flag : string.IsNullOrEmpty((result as StatusModel)?.ErrorCode) };
        }

        public static KendoGridResult AsKendoGridResult(this object data)
        {
            return new KendoGridResult { Data = data, Errors = new Dictionary<string, List<string>>() };
        }

        /// <summary>
        /// The errors of the fields the form's model refused, by field name.
        /// </summary>
        public static KendoGridResult AsKendoGridResult(this ModelStateDictionary modelState)
        {
            return new KendoGridResult
            {
                Data = new { Success = modelState.IsValid },
                Errors = modelState.Where(m => m.Value.Errors.Count > 0)
                    .ToDictionary(m => m.Key, m => m.Value.Errors.Select(e => e.ErrorMessage).ToList())
            };
        }

        /// <summary>
        /// True when the recurring duration was read from the back end (an edit of one it keeps), false for a new one.
        /// </summary>
        public static bool FromJsonString(this RecurringDurationModel recurringDuration)
        {
            return recurringDuration.RecurringDurationId > 0;
        }
    }
}
