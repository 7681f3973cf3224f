using System.Collections;
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    /// <summary>
    /// Cloud OS templates as the entities of a grid.
    /// </summary>
    public class CloudOsTemplatesGridModel : IGridSource
    {
        private readonly CloudOsTemplatesModel _templates;

        public CloudOsTemplatesGridModel(CloudOsTemplatesModel templates)
        {
            _templates = templates ?? new CloudOsTemplatesModel();
        }

        public IEnumerable<GridColumns> Columns => new[]
        {
            new GridColumns { ColName = "DisplayName", DisplayName = "Name" },
            new GridColumns { ColName = "IaasRefId", DisplayName = "Image" },
            new GridColumns { ColName = "ServerName", DisplayName = "Server" }
        };

        public IEnumerable GridEntities => _templates.CloudOsTemplates ?? new List<CloudOsTemplateModel>();

        public int TotalRecordCount => _templates.TotalRecords;
    }
}
