/*
 * Holds SpamExperts configuration values as a BusinessBaseObject with no column constants and only
 * the implicit default constructor, so every property is filled through its setter; MapData reads
 * nothing from the row and returns true.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class SpamExpertsConfig : BusinessBaseObject
    {
        public int UserId { get; set; }
        public string Url { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string MXRecords { get; set; }
        public bool IsEnable { get; set; }
        public bool UseHostSettings { get; set; }
        /// <summary>
        /// Nullable, so null marks a value never set, separate from false.
        /// </summary>
        public bool? IsHostEnable { set; get; }
        public string Configkey { get; set; }
        public string Configvalue { get; set; }
        public int CreatedBy { get; set; }
        public string Description { get; set; }
        public int DomainId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string UUID { get; set; }
        public int UpdatedBy { get; set; }


        public override bool MapData(DataRow row)
        {

            return true;
        }

    }
}
