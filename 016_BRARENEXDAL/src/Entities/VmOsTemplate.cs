using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An operating-system template for virtual machines.
    /// </summary>
    public class VmOsTemplate : BusinessBaseObject
    {
        public int VmOsTemplateId { get; set; }
    }
}
