using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A hosting platform.
    /// </summary>
    public class Platform : BusinessBaseObject
    {
        public int PlatformId { get; set; }

        public string SystemName { get; set; }

        public string DisplayName { get; set; }
    }
}
