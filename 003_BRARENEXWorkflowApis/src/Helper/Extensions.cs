using System.Collections.Generic;
using System.Linq;
using System.Web;
using Autofac;
using Autofac.Integration.WebApi;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.DAL.Core;
using System.Collections;
using BRARENEX.DAL.Repositories;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Amazon;

namespace BRARENEX.Workflow.Apis.Helper
{
    public static class Extensions
    {

        /// <summary>
        /// Gets the value against the configuration setting provided from the given list of configurations.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="settingname">The settingname.</param>
        /// <returns></returns>

        public static string GetValue(this IList<ConfigurationItemDto> list, string settingname)
        {
            // Throws NullReferenceException when no item has this name; with duplicate names the
            // first match wins. Names are compared exactly, so case matters.
            return list.Where(m => m.SystemName == settingname).FirstOrDefault().ItemMetaData.Value;
        }

    }
}
