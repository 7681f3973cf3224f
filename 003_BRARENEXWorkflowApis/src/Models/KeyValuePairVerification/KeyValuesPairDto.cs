/*
 * Models key value pairs for verification: a list wrapper with a total record count, and one entry
 * with name, server path, content, provider and owner and server ids. Both types derive from
 * StatusDto, and the list is null until assigned.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.KeyValuePairVerification;

namespace BRARENEX.Workflow.Apis.Models.KeyValuePairVerification
{
    public class KeyValuesPairVerificationDto : StatusDto
    {
        public KeyValuesPairVerificationDto()
        {
        }

        public IList<KeyValuePairVerificationDto> KeyValuePairs { get; set; }
        public int TotalRecords { get; set; }
    }

    public class KeyValuePairVerificationDto : StatusDto
    {
        public KeyValuePairVerificationDto()
        {
        }

        public int KeyValuePairId { get; set; }
        public string KeyValuePairName { get; set; }
        /// <summary>
        /// The path of the key pair's file on a server.
        /// </summary>
        public string KeyValuePairPath { get; set; }
        public string KeyValuePairContent { get; set; }
        public string ProviderName { get; set; }
        /// <summary>
        /// Nothing ties this to KeyValuePairContent, so each must be filled on its own.
        /// </summary>
        public string FileContents { get; set; }
        public int OwnerId { get; set; }

        public int ProviderId { get; set; }
        public int ServerId { get; set; }

        /// <summary>
        /// Unlike ApiUserId in the usage invoice DTO, this one has no IgnoreDataMember, so it is
        /// serialized with the other properties.
        /// </summary>
        public int ApiUserId { get; set; }
    }
}
