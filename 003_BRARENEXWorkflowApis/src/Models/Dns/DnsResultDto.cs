/*
 * Status reply carrying an existence flag that stays true unless set false.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Dns
{
    public class DnsResultDto : Shared.StatusDto
    {
        public bool Exists { get; set; } = true;
    }
}
