using BRARENEX.Common.Models.Mailbox;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.MS_SQL;
using BRARENEX.Common.Provisioning.Dtos.Notification;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.Common.Provisioning.Dtos.Storage;
using BRARENEX.Common.Provisioning.Dtos.Virtualization;
using BRARENEX.Common.Provisioning.Dtos.Web;
using BRARENEX.Provisioning.Endpoints.Model.DtoModels.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Account;
using BRARENEX.Workflow.Apis.Models.Customers;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Notifications;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Models.Storage;
using BRARENEX.Workflow.Apis.Models.Users;
using BRARENEX.Workflow.Apis.Models.Web;
using BRARENEX.Workflow.Apis.Utilities;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for user maps; Configure registers none, so any user map requested must
    /// be defined elsewhere or added here.
    /// </summary>
    public class UserProfile : Profile
    {
        protected override void Configure()
        {
          
        }
    }
}
