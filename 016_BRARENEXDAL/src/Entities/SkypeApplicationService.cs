using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A Skype application service.
    /// </summary>
    public class SkypeApplicationService : BusinessBaseObject
    {
        public int SkypeApplicationServiceId { get; set; }
    }
}
