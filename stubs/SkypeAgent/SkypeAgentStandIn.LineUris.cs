// Stand-in for the Skype for Business server provisioning agent, its line URIs: keeps the pool of telephone
// numbers (tel:+...) it is told to add in memory, once a number, each with the emergency location and the user
// it is given; reads, assigns, locates and removes only a number it holds (another is refused).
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
        /// The line URIs of the pool, by number.
        /// </summary>
        private readonly Dictionary<string, SkypeLineUriPDto> _lineUris = new Dictionary<string, SkypeLineUriPDto>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Line URIs

        public StatusPDto AddLineUri(SkypeLineUriPDto lineUri)
        {
            if (string.IsNullOrWhiteSpace(lineUri?.LineUri))
            {
                return Status(false, "A line URI needs its number.");
            }
            lock (_lineUris)
            {
                if (_lineUris.ContainsKey(lineUri.LineUri))
                {
                    return Status(false, "The line URI " + lineUri.LineUri + " is already in use.");
                }
                _lineUris[lineUri.LineUri] = new SkypeLineUriPDto { LineUri = lineUri.LineUri, Location = lineUri.Location, LocationNumber = lineUri.LocationNumber };
            }
            return Status(true, "The line URI " + lineUri.LineUri + " is added.");
        }

        public SkypeLineUriPDto GetLineUri(SkypeLineUriPDto lineUri)
        {
            lock (_lineUris)
            {
                SkypeLineUriPDto held;
                return lineUri?.LineUri != null && _lineUris.TryGetValue(lineUri.LineUri, out held)
                    ? new SkypeLineUriPDto { LineUri = held.LineUri, Location = held.Location, LocationNumber = held.LocationNumber, AssignedTo = held.AssignedTo }
                    : null;
            }
        }

        public StatusPDto DeleteLineUri(SkypeLineUriPDto lineUri)
        {
            lock (_lineUris)
            {
                if (lineUri?.LineUri == null || !_lineUris.Remove(lineUri.LineUri))
                {
                    return Status(false, "The line URI " + lineUri?.LineUri + " is not held.");
                }
            }
            return Status(true, "The line URI " + lineUri.LineUri + " is removed.");
        }

        public StatusPDto AssignLineUri(SkypeLineUriPDto lineUri)
        {
            return Change(lineUri, held => held.AssignedTo = lineUri.AssignedTo, "assigned to " + lineUri?.AssignedTo);
        }

        public StatusPDto SetLineUriLocation(SkypeLineUriPDto lineUri)
        {
            return Change(lineUri, held => { held.Location = lineUri.Location; held.LocationNumber = lineUri.LocationNumber; }, "located at " + lineUri?.Location);
        }

        private StatusPDto Change(SkypeLineUriPDto lineUri, Action<SkypeLineUriPDto> change, string done)
        {
            lock (_lineUris)
            {
                SkypeLineUriPDto held;
                if (lineUri?.LineUri == null || !_lineUris.TryGetValue(lineUri.LineUri, out held))
                {
                    return Status(false, "The line URI " + lineUri?.LineUri + " is not held.");
                }
                change(held);
            }
            return Status(true, "The line URI " + lineUri.LineUri + " is " + done + ".");
        }

        #endregion
    }
}
