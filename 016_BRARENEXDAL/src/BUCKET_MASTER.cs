using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL
{
    /// <summary>
    /// A storage bucket (Amazon S3) that holds the disk images of the cloud OS templates.
    /// </summary>
    public class BUCKET_MASTER
    {
        [Key]
        public int BUCKET_ID { get; set; }

        public string BUCKET_NAME { get; set; }
    }
}
