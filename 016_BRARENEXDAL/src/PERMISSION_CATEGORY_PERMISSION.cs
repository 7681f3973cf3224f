using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL
{
    /// <summary>
    /// A panel permission in its category. PERMISSION_CODE reads "Code.SubCategory"; a parent
    /// permission passes INHERIT_FLAG on to the permissions under it.
    /// </summary>
    public class PERMISSION_CATEGORY_PERMISSION
    {
        [Key]
        public int PERMISSION_ID { get; set; }

        public int CATEGORY_ID { get; set; }

        public string PERMISSION_CODE { get; set; }

        public string PERMISSION_NAME { get; set; }

        public string PERMISSION_DESCRIPTION { get; set; }

        public bool EDITABLE_IND { get; set; }

        public bool INHERIT_FLAG { get; set; }
    }
}
