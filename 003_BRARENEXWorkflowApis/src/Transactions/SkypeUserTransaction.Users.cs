using System;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The user as the users' routes read and keep it: the row, the SIP service of its SIP domain, whether its server
    /// is one of the panel's, and the line URI assigned to it.
    /// </summary>
    public partial class SkypeUserTransaction
    {
        public SkypeUserModel GetSkypeUserModelById(int skypeUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<SkypeUser>().GetById(skypeUserId);
                if (user == null)
                {
                    return null;
                }
                var model = CoreHelper.ConvertObject<SkypeUser, SkypeUserModel>(user);
                model.SIPAddress = user.SipAddress;
                model.SIPDomainId = user.SipDomainId;
                var domain = scope.Repository<SkypeSipDomains>().GetById(user.SipDomainId);
                model.SIPDomainName = domain?.SIPDomainName;
                model.SipServiceType = domain?.SipServiceType ?? (int)SipServiceTypes.Skype;
                model.IsManagedServer = scope.Repository<Servers>().GetById(user.ServerId) != null;
                model.AssociatedLines = scope.Repository<BRARENEX.DAL.Entity.SkypeLineUri>().GetAll()
                    .Where(line => !string.IsNullOrEmpty(user.LineUri) && line.LineUri == user.LineUri)
                    .Select(line => new LineUriDto { LineURIId = line.ApiLineUriId, LineURI = line.LineUri, ServerRoleId = line.ServerEndpointId, AssignedTo = user.SkypeUserId, IsUsed = true })
                    .ToList();
                model.IsSuccess = true;
                return model;
            }
        }

        public void UpdateSkypeUser(SkypeUserModel skypeUser)
        {
            Change(skypeUser.SkypeUserId, user =>
            {
                CoreHelper.CopyTo(skypeUser, user);
                user.SkypeUserId = skypeUser.SkypeUserId;
                user.SipAddress = skypeUser.SIPAddress ?? user.SipAddress;
            });
        }

        public void ChangeRUser(int skypeUserId, string userPrincipalName)
        {
            Change(skypeUserId, user => user.UserPrincipalName = userPrincipalName);
        }

        public void ChangeLineUri(int skypeUserId, string lineUri)
        {
            Change(skypeUserId, user => user.LineUri = lineUri);
        }

        public void MakeUserDeleted(int skypeUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<SkypeUser>().DeleteById(skypeUserId);
                scope.SaveChanges();
            }
        }

        private static void Change(int skypeUserId, Action<SkypeUser> change)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<SkypeUser>();
                var user = repository.GetById(skypeUserId);
                if (user == null)
                {
                    return;
                }
                change(user);
                user.UpdatedDate = DateTime.Now;
                repository.Update(user);
                scope.SaveChanges();
            }
        }
    }
}
