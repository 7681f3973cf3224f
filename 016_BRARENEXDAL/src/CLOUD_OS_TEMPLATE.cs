using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL
{
    /// <summary>
    /// An OS template of a cloud provider (an Amazon AMI or an Azure image) that cloud virtual
    /// machines are made from; its disk image, when it has one, is the file VHD_FILE of the bucket
    /// BUCKET_ID.
    /// </summary>
    public class CLOUD_OS_TEMPLATE
    {
        [Key]
        public int CLOUD_OS_TEMPLATE_ID { get; set; }

        public string DISPLAY_NAME { get; set; }

        public int OWNER_ID { get; set; }

        public int SERVER_ID { get; set; }

        public int SERVER_ROLE_ID { get; set; }

        public int ROLE_ID { get; set; }

        public int PROVIDER_ID { get; set; }

        public string PROVIDER_NAME { get; set; }

        public string IAAS_REF_ID { get; set; }

        public string IAAS_CONFIG { get; set; }

        public string LOCATION { get; set; }

        public int TEMPLATE_SIZE { get; set; }

        public string ADMIN_NAME { get; set; }

        public int RESOURCE_COMPONENT_PROP_ID { get; set; }

        public string BASE_OS_TYPE { get; set; }

        public string BASE_OS_SYSTEM_NAME { get; set; }

        public bool IS_WINDOWS { get; set; }

        public int? BUCKET_ID { get; set; }

        public string VHD_FILE { get; set; }

        public int ADDED_BY { get; set; }

        public int MODIFIED_BY { get; set; }
    }
}
