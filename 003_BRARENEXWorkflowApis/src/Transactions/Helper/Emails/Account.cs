/*
 * Declares two email data classes, AccountDeletion and AccountSetup, neither with any members.
 */
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class AccountDeletion
    {

    }


    public class AccountSetup
    {
        
    }
}
