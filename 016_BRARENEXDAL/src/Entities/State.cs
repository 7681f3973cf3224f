using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A state or province of a country.
    /// </summary>
    public class State : BusinessBaseObject
    {
        public int StateId { get; set; }

        public int CountryId { get; set; }

        public string StateName { get; set; }

        public string StateCode { get; set; }
    }
}
