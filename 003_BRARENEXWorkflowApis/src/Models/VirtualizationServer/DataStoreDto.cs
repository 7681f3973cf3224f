/*
 * Holds a data store's identifier, name, type and value as four plain strings, with no defaults or
 * checks.
 */
namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    using System;
    using BRARENEX.Workflow.Apis.Models.Shared;

    public class DataStoreDto
    {
        public string DataStoreId { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
