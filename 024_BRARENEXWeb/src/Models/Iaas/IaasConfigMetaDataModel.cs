/*
 * Describes a status-bearing set of dynamic form controls, each with a system name, display name,
 * type, value and default, plus an optional action naming an event, a step and a list of fields.
 */
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Iaas
{
    public class IaasConfigMetaDataModel : StatusModel
    {
        /// <summary>
        /// IsLast starts as true unless a caller clears it.
        /// </summary>
        public bool IsLast { get; set; } = true;
        public List<DynamicCtrl> Controls { get; set; }
    }

    public class DynamicCtrl
    {
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        public string Default { get; set; }
        /// <summary>
        /// Controls are required unless Required is set to false.
        /// </summary>
        public bool Required { get; set; } = true;
        public ActionMetaData StepName { get; set; }
    }

    public class ActionMetaData
    {
        public string Event { get; set; }
        public string StepName { get; set; }
        public List<string> Fields { get; set; }
    }
}
