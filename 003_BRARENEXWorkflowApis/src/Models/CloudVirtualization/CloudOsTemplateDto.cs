/*
 * Holds a cloud OS template record, with the shared status fields inherited from StatusDto and a
 * nested CloudOSTemplateConfigsDto. Its Validate method returns no results, so object-level
 * validation always passes for this type.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    public class CloudOsTemplateDto : Shared.StatusDto, IValidatableObject
    {
        public CloudOsTemplateDto()
        {

        }
        public int OwnerId { get; set; }
        public int ServerId { get; set; }
        public int CloudOsTemplateId { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// server name is similiar to Machine name
        /// </summary>
        public string ServerName { get; set; }
        public string IaasRefId { get; set; }
        public int ServerRoleId { get; set; }
        public string IaasConfig { get; set; }
        /// <summary>
        /// The Azure region the image is taken in.
        /// </summary>
        public string Location { get; set; }
        public string ProviderName { get; set; }
        public string UsageCount { get; set; }
        public int TemplateSize { get; set; }
        public string AdminName { get; set; }
        public int ProviderId { get; set; }
        public int RoleId { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps ApiUserId out of data-contract serialization, so it is neither
        /// written to nor read from such a payload.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public CloudOSTemplateConfigsDto CloudOSTempConfig { get; set; }
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // yield break gives an empty sequence, so every instance passes; a new rule would be
            // added here as a yield return of a ValidationResult.
            yield break;
        }

        public int ResourceComponentPropId { get; set; }

        public string BaseOsType { get; set; }
        public string BaseOsSystemName { get; set; }
        public Boolean IsWindows { get; set; }
    }

}
