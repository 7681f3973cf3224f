using BRARENEX.Workflow.Apis.Models.AutoSignup;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IAutoSignupTransaction
    {
        /// <summary>
        /// scriptsToRun defaults to an empty string and isUpdate to false, so a plain call is a
        /// fresh install.
        /// </summary>
        StatusDto InstallAutoSignup(AutoSignupDto input, int ownerId, string trustee, string scriptsToRun = "", bool isUpdate = false);
        StatusDto UnInstallAutoSignup(int autoSignupId, int deletedBy);
        AutoSignupDto GetAutoSignupInstallationDetail(int autoSignupId);
        AutoSignupInstallationsDto ListAutoSignupInstallations(AutoSignupSearchDto input, int ownerId);

        /// <summary>
        /// Saves the record of an installation made and gives it back with its id.
        /// </summary>
        AutoSignupDto AddAutoSignupRecord(AddAutoSignup record);
    }
}
