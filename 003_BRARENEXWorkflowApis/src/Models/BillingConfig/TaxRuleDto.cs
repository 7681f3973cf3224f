/*
 * Carries one tax rule: its name, rate, optional country and state (each as an id and a name),
 * owner and disabled flag, with the inherited status fields; the audit ids and ApiUserId are
 * marked IgnoreDataMember, so serializers honouring that attribute leave them out.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    public class TaxRuleDto : StatusDto
    {              
        public int TaxRuleId { get; set; }               
        public string TaxRuleName { get; set; }        
        public decimal TaxRate { get; set; }        
        public int? Country { get; set; }        
        public int? StateId { get; set; }        
        public string State { get; set; }
        public string CountryName { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// A new instance starts disabled; a caller must set this to false explicitly.
        /// </summary>
        public bool IsDisabled { get; set; } = true;
        [IgnoreDataMember]
        public int? AddedBy { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public int? ModifiedBy { get; set; }
        [IgnoreDataMember]
        public int? DeletedBy { get; set; }
    }
}
