namespace BRARENEX.Workflow.Apis.Models.IO
{
    /// <summary>
    /// A file uploaded to a bucket: the bucket and the path in it.
    /// </summary>
    public class UploadFileRequestDto
    {
        public string BucketName { get; set; }
        public string Path { get; set; }
    }
}
