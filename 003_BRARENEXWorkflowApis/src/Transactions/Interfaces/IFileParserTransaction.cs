/*
 * Contract for reading IaaS bucket data from the files of a source directory and for writing a
 * DataTable of rows to a named destination table.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BRARENEX.Workflow.Apis.Models.Iaas;

using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IFileParserTransaction

    {
        IEnumerable<IaasBucketParserDto> GetFileData(string sourceDirectory);
        void WriteChunkData(DataTable table, string distinationTable);
    }
}
