/*
 * Reads a comma-delimited file into chunks of values and writes staging data. GetFileData skips
 * the header row and takes one value per data row, stepping through the row's columns in turn, and
 * closes a chunk each time it reaches the configured size. WriteChunkData first has a buffer table
 * defined from the trailing columns of a DataTable. It then bulk-writes a table with the same
 * column names to the Staging schema. The column size set in the constructor drives both the
 * chunking and the choice of buffer-table columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AutoMapper;
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Microsoft.VisualBasic.FileIO;
using BRARENEX.Common.Logging;
using BRARENEX.DAL;
using BRARENEX.Workflow.Apis.Models.Iaas;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class FileParserTransaction : TransactionBase, IFileParserTransaction
    {
        /// <summary>
        /// Chunk length for GetFileData and the count used to pick trailing columns in
        /// CreateTableIfNotExists; with 0 a chunk never fills, since it already holds a value when
        /// checked.
        /// </summary>
        private readonly int _columnSize;

        /// <summary>
        /// A parser whose chunks close at columnSize values (0: all of a file's values make one chunk).
        /// </summary>
        public FileParserTransaction(int columnSize = 0)
        {
            _columnSize = columnSize;
        }

        public IEnumerable<IaasBucketParserDto> GetFileData(string sourceFileFullName)
        {
            // Enumeration is deferred: the file opens on the first MoveNext and closes when
            // enumeration ends or the enumerator is disposed.
            using (TextFieldParser tfp = new TextFieldParser(sourceFileFullName))
            {
                tfp.TextFieldType = FieldType.Delimited;
                tfp.Delimiters = new[] { "," };
                bool firstLine = true;
                IaasBucketParserDto dto = null;
                int sourceIndex = 0, fieldSize = 0;
                while (!tfp.EndOfData)
                {
                    string[] fileRow = tfp.ReadFields();
                    // The first row read is treated as a header and contributes no value.
                    if (firstLine)
                    {
                        firstLine = false;
                    }
                    else
                    {
                        if (fileRow.Length > 0)
                        {
                            if (dto != null && sourceFileFullName != dto.SourceName)
                            {
                                yield return dto;
                                dto = null;
                            }
                            if (dto == null)
                            {
                                dto = new IaasBucketParserDto()
                                {
                                    SourceName = sourceFileFullName
                                };
                                // A new chunk always starts from the row's first column, even if
                                // the previous chunk stopped mid-cycle.
                                sourceIndex = 0;
                                fieldSize = 0;
                            }
                            // Each row contributes only the value at sourceIndex, and fieldSize is
                            // recomputed per row, so the wrap point follows the current row's
                            // length.
                            fieldSize = fileRow.Length - 1;
                            dto.ChunkData.Add(fileRow[sourceIndex]);
                            if (dto.ChunkData.Count == _columnSize)
                            {
                                yield return dto;
                                dto = null;
                            }
                            // Example with 3 fields per row and columnSize 2: row one gives field
                            // 0, row two gives field 1 and closes the chunk, and row three opens a
                            // new chunk at field 0.
                            if (sourceIndex == fieldSize)
                            {
                                sourceIndex = 0;
                            }
                            else
                            {
                                sourceIndex++;
                            }
                        }
                    }
                }
                // Emits the last, partly filled chunk; with columnSize 0 this is the only chunk.
                if (dto != null)
                {
                    yield return dto;
                }
            }
        }

        private int CreateTableIfNotExists(DataTable table, string distinationTable)
        {
            // Example: 5 columns and _columnSize 3 give clmnSize 2, so only the columns at index 3
            // and 4 enter the definition.
            int lenght = table.Columns.Count, clmnSize = table.Columns.Count - _columnSize, index = 0;
            using (var cmd = new ExecuteCommands())
            {
                string column = string.Empty;
                for (int counter = table.Columns.Count; counter > 0; counter--, index++)
                {
                    DataColumn drr = table.Columns[index];
                    if (index > clmnSize)
                    {
                        // Each definition ends with a comma, including the last, before the string
                        // goes to CreateBufferTable.
                        column = column + drr.ColumnName + " " + DDLCommands.GetSqlTypeMapper(drr.DataType) + ",";
                    }
                }
                cmd.CreateBufferTable(column);
            }
            // Returns the full column count, which WriteChunkData uses as the number of rows to
            // add.
            return lenght;
        }

        private DataTable CreateDatasetTable(IEnumerable<string> columns)
        {
            var t1 = new DataTable();
            // Columns are built from names only, so each takes DataColumn's default type of
            // string.
            t1.Columns.AddRange(columns.Select(v => new DataColumn(v)).ToArray());
            return t1;
        }

        private void AddDatasetRows(DataTable t1, IEnumerable<string> columns, int index)
        {
            // Adds index new rows with no values set; no rows are copied from the source table.
            for (int i = 0; i < index; i++)
            {
                DataRow r1 = t1.NewRow();
                t1.Rows.Add(r1);
            }
        }

        public void WriteChunkData(DataTable table, string distinationTable)
        {
            using (var conn = new EFDbConnection())
            {
                // The buffer table is created before the bulk copy runs.
                int indexLenght = CreateTableIfNotExists(table, distinationTable);
                var columns = table.Columns.Cast<DataColumn>().Select(col => col.ColumnName);
                var dataset = CreateDatasetTable(columns);
                AddDatasetRows(dataset, columns, indexLenght);
                using (var command = new ExecuteCommands().GetInboundStagingBulkCopy())
                {
                    // The target is the given name under the Staging schema.
                    command.DestinationTableName = "Staging." + distinationTable;
                    command.WriteToServer(dataset);
                }
            }
        }
    }
}
