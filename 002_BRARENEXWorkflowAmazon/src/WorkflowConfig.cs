using System;
using System.Configuration;

namespace BRARENEX.Workflow.Amazon
{
    /// <summary>
    /// The workflow's settings from the appSettings of the configuration ("EnvironmentType", "SPName").
    /// </summary>
    public static class WorkflowConfig
    {
        /// <summary>
        /// The environment the workflow runs in (an EnvironmentType value); Unknow when not set.
        /// </summary>
        public static int EnvironmentType => Convert.ToInt32(ConfigurationManager.AppSettings["EnvironmentType"] ?? "0");

        /// <summary>
        /// The name of the service provider running the workflow.
        /// </summary>
        public static string SPName => ConfigurationManager.AppSettings["SPName"];
    }
}
