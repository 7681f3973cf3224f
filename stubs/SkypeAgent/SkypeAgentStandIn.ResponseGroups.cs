// Stand-in for the Skype for Business server provisioning agent, its response groups: keeps each response
// group it is told to add (name, description) in memory, once a name, and answers, changes and removes them.
using System;
using System.Collections.Generic;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Skype;

namespace BRARENEX.Stubs.SkypeAgent
{
    public partial class SkypeAgentStandIn
    {
        #region Class Variables

        /// <summary>
        /// The response groups added, by name.
        /// </summary>
        private readonly Dictionary<string, SkypeResponseGroupPDto> _responseGroups = new Dictionary<string, SkypeResponseGroupPDto>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Response groups

        /// <summary>
        /// Whether the response group is held.
        /// </summary>
        public bool HasResponseGroup(string name)
        {
            lock (_responseGroups)
            {
                return name != null && _responseGroups.ContainsKey(name);
            }
        }

        public StatusPDto AddResponseGroup(SkypeResponseGroupPDto group)
        {
            lock (_responseGroups)
            {
                if (string.IsNullOrWhiteSpace(group?.Name))
                {
                    return Status(false, "A response group name is required.");
                }
                if (_responseGroups.ContainsKey(group.Name))
                {
                    return Status(false, "The response group " + group.Name + " exists already.");
                }
                _responseGroups[group.Name] = new SkypeResponseGroupPDto { Name = group.Name, Description = group.Description };
                return Status(true, "Response group added.");
            }
        }

        public StatusPDto UpdateResponseGroup(SkypeResponseGroupPDto group)
        {
            lock (_responseGroups)
            {
                SkypeResponseGroupPDto held;
                if (group?.Name == null || !_responseGroups.TryGetValue(group.Name, out held))
                {
                    return Status(false, "Couldn't find the response group");
                }
                held.Description = group.Description;
                return Status(true, "Response group updated.");
            }
        }

        public StatusPDto DeleteResponseGroup(SkypeResponseGroupPDto group)
        {
            lock (_responseGroups)
            {
                return group?.Name != null && _responseGroups.Remove(group.Name)
                    ? Status(true, "Response group removed.")
                    : Status(false, "Couldn't find the response group");
            }
        }

        public SkypeResponseGroupPDto GetResponseGroup(SkypeResponseGroupPDto group)
        {
            lock (_responseGroups)
            {
                SkypeResponseGroupPDto held;
                return group?.Name != null && _responseGroups.TryGetValue(group.Name, out held)
                    ? new SkypeResponseGroupPDto { Name = held.Name, Description = held.Description }
                    : null;
            }
        }

        #endregion
    }
}
