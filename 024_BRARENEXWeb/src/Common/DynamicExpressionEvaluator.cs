/*
 * Exposes two static lookups that take a type and a GridModel and return string-keyed dictionaries
 * of DynamicExpresso Lambda objects, one for dynamic methods and one for disabling rows.
 */
using BRARENEX.Web.Models.Shared;
using DynamicExpresso;
using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Common
{
    public static class DynamicExpressionEvaluator
    {
        #region Public Methods

        public static Dictionary<string, Lambda> GetDynamicMethods(Type type, GridModel model)
        {
            return null;
        }
        public static Dictionary<string, Lambda> GetDisableRowMethods(Type type, GridModel model)
        {
            return null;
        }

        #endregion
    }
}
