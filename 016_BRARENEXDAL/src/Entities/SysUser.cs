using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A system user.
    /// </summary>
    public class SysUser : BusinessBaseObject
    {
        public int SysUserId { get; set; }
    }
}
