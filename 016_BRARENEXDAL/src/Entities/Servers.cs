using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A server the panel manages.
    /// </summary>
    public class Servers : BusinessBaseObject
    {
        public int ServerId { get; set; }
    }
}
