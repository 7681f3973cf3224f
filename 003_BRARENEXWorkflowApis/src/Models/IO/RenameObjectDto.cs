/*
 * Extends the IO operation with a new name. NewPath joins BasePath with that new name.
 */
using System.IO;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class RenameObjectDto : IOOperationDto
    {
        public string ObjectNewName { get; set; }
        /// <summary>
        /// Path.Combine returns ObjectNewName unchanged when it is rooted. For example, BasePath
        /// "C:\a" with "D:\b" gives "D:\b".
        /// </summary>
        [IgnoreDataMember]
        public string NewPath => Path.Combine(BasePath, ObjectNewName);
    }
}
