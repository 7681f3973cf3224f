using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A Skype server pool.
    /// </summary>
    public class SkypeServerPool : BusinessBaseObject
    {
        public int SkypeServerPoolId { get; set; }
    }
}
