namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    /// <summary>
    /// Search filter for cluster configurations. Null names and false OnPremises are the defaults
    /// when a caller omits them.
    /// </summary>
    public class ClusterConfigurationSearchDto
    {
        private string roleName;
        private string platformName;
        private bool onPremises;

        public string RoleName
        {
            get => 
                this.roleName;

            set
            {
                this.roleName = value;
            }
        }

        public string PlatformName
        {
            get => this.platformName;
            set
            {
                this.platformName = value;
            }
        }

        /// <summary>
        /// A bool cannot express "any", so an omitted value filters as false.
        /// </summary>
        public bool OnPremises
        {
            get
            {
                return this.onPremises;
            }
            set
            {
                this.onPremises = value;
            }
        }

        /// <summary>
        /// Whether OnPremises filters at all; without it the configurations of both kinds are listed.
        /// </summary>
        public bool CheckOnPremises { get; set; }

        /// <summary>
        /// Matched against the role and platform names; empty lists all.
        /// </summary>
        public string SearchText { get; set; }

        public string Sort { get; set; }

        public int PageIndex { get; set; }

        /// <summary>
        /// 0 lists every configuration on one page.
        /// </summary>
        public int PageSize { get; set; }

        public ClusterConfigurationSearchDto()
        {
        }
    }
}
