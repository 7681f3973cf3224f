namespace BRARENEX.Workflow.Apis.Models.IO
{
    /// <summary>
    /// A chunk of a zipped text file kept as session data: its key (Id), the chunk's text and how
    /// many chunks the file has.
    /// </summary>
    public class ZippedTextFileContentDto
    {
        public string Id { get; set; }

        public string Data { get; set; }

        public int Counter { get; set; }
    }
}
