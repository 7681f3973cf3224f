using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL
{
    /// <summary>
    /// A category of panel permissions; a category may sit under a parent category.
    /// </summary>
    public class PERMISSION_CATEGORY
    {
        [Key]
        public int CATEGORY_ID { get; set; }

        public string PERMISSION_CATEGORY_NAME { get; set; }

        public int PARENT_CATEGORY_ID { get; set; }
    }
}
