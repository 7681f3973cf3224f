using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The billing details of a sold item.
    /// </summary>
    public class SoldItemBillingDetails : BusinessBaseObject
    {
        public int SoldItemBillingDetailsId { get; set; }
    }
}
