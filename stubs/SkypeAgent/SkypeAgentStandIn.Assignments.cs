// Stand-in for the Skype for Business server provisioning agent, its users' assignments: keeps in memory the
// registrar pool each user is moved to, the application services each user is given and the user policies each
// user is granted (one a policy type). Its application services are those of the registrar pool named in the
// server settings it is asked with; its policies are one per policy type (Tag:<Type>Default); a grant of a
// policy it does not hold is refused.
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Skype;

namespace BRARENEX.Stubs.SkypeAgent
{
    public partial class SkypeAgentStandIn
    {
        #region Class Variables

        /// <summary>
        /// The policy types of the deployment.
        /// </summary>
        private static readonly string[] PolicyTypes = { "Conferencing", "ClientVersion", "Pin", "ExternalAccess", "Archiving", "Location", "Mobility", "PersistentChat", "Client", "Voice", "DialIn" };

        /// <summary>
        /// The users' registrar pool and application services, by user name.
        /// </summary>
        private readonly Dictionary<string, SkypeUserPDto> _users = new Dictionary<string, SkypeUserPDto>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The policy granted, by user name and policy type.
        /// </summary>
        private readonly Dictionary<Tuple<string, string>, string> _grants = new Dictionary<Tuple<string, string>, string>();

        #endregion

        #region Users' assignments

        public SkypeUserPDto GetSkypeUser(SkypeUserPDto user)
        {
            lock (_users)
            {
                SkypeUserPDto held;
                return user?.UserName != null && _users.TryGetValue(user.UserName, out held)
                    ? new SkypeUserPDto { UserName = held.UserName, RegistrarPool = held.RegistrarPool, ApplicationServices = held.ApplicationServices.ToList() }
                    : new SkypeUserPDto { UserName = user?.UserName, ApplicationServices = new List<string>() };
            }
        }

        public StatusPDto MoveSkypeUser(SkypeUserPDto user)
        {
            if (string.IsNullOrWhiteSpace(user?.UserName) || string.IsNullOrWhiteSpace(user.RegistrarPool))
            {
                return Status(false, "A move needs the user and its registrar pool.");
            }
            lock (_users)
            {
                Held(user.UserName).RegistrarPool = user.RegistrarPool;
            }
            return Status(true, "The user " + user.UserName + " is moved to " + user.RegistrarPool + ".");
        }

        public StatusPDto UpdateSkypeUserApplicationServices(SkypeUserPDto user)
        {
            if (string.IsNullOrWhiteSpace(user?.UserName) || (user.ApplicationServices ?? new List<string>()).Any(string.IsNullOrWhiteSpace))
            {
                return Status(false, "The user and each application service need a name.");
            }
            lock (_users)
            {
                Held(user.UserName).ApplicationServices = (user.ApplicationServices ?? new List<string>()).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            }
            return Status(true, "The user " + user.UserName + " is given " + (user.ApplicationServices?.Count ?? 0) + " application services.");
        }

        public SkypeApplicationServiceListPDto GetApplicationServices(SkypeServerSettingsPDto skypeSettingsPDto)
        {
            var services = new List<string>();
            if (!string.IsNullOrWhiteSpace(skypeSettingsPDto?.ServerPool))
            {
                services.Add("ApplicationServer:" + skypeSettingsPDto.ServerPool);
                services.Add("UserServer:" + skypeSettingsPDto.ServerPool);
            }
            return new SkypeApplicationServiceListPDto { IsSucceed = true, StatusCode = ResponseStatus.Success, ApplicationServices = services };
        }

        public SkypeUserPoliciesListPDto GetSkypeUserPolicies(SkypeServerSettingsPDto skypeSettingsPDto)
        {
            lock (_users)
            {
                return new SkypeUserPoliciesListPDto
                {
                    IsSucceed = true,
                    StatusCode = ResponseStatus.Success,
                    Policies = PolicyTypes.Select(type => new SkypeUserPolicyPDto
                    {
                        Name = PolicyName(type),
                        PolicyType = type,
                        Description = "The " + type + " policy of the deployment.",
                        Users = _grants.Where(g => g.Key.Item2 == type && g.Value == PolicyName(type)).Select(g => g.Key.Item1).ToList()
                    }).ToList()
                };
            }
        }

        public StatusPDto UpdateSkypeUserPolicySettings(SkypeUserPolicySettingsPDto user)
        {
            if (string.IsNullOrWhiteSpace(user?.UserName))
            {
                return Status(false, "A grant needs the user.");
            }
            var policies = user.Policies ?? new List<SkypeUserPolicyPDto>();
            var unknown = policies.FirstOrDefault(p => !PolicyTypes.Contains(p.PolicyType) || p.Name != PolicyName(p.PolicyType));
            if (unknown != null)
            {
                return Status(false, "The policy " + unknown.PolicyType + "/" + unknown.Name + " is not held.");
            }
            lock (_users)
            {
                foreach (var policy in policies)
                {
                    _grants[Tuple.Create(user.UserName.ToLowerInvariant(), policy.PolicyType)] = policy.Name;
                }
            }
            return Status(true, "The user " + user.UserName + " is granted " + policies.Count + " policies.");
        }

        /// <summary>
        /// The assignments held of the user, made when first asked for.
        /// </summary>
        private SkypeUserPDto Held(string userName)
        {
            SkypeUserPDto held;
            if (!_users.TryGetValue(userName, out held))
            {
                _users[userName] = held = new SkypeUserPDto { UserName = userName, ApplicationServices = new List<string>() };
            }
            return held;
        }

        private static string PolicyName(string policyType)
        {
            return "Tag:" + policyType + "Default";
        }

        #endregion
    }
}
