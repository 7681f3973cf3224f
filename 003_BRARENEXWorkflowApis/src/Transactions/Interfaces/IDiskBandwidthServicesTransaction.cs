/*
 * Declares bandwidth and disk usage calculations, each usage method taking calculateoverusage
 * (default true) beside separate over-usage methods.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IDiskBandwidthServicesTransaction
    {
        StatusDto CalculateBandwidthUsage(bool calculateoverusage = true);
        StatusDto CalculateBandwidthOverUsage();

        StatusDto CalculateDiskUsage(bool calculateoverusage = true);
        StatusDto CalculateDiskOverUsage();        
    }
}
