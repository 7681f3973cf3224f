/*
 * Returns a recipient's email addresses as a list next to its RecipientId, with a typed factory
 * for error responses.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class RecipientEmailAddressesDto : StatusDto
    {
        /// <summary>
        /// A refusal with its HTTP status and message.
        /// </summary>
        public static new RecipientEmailAddressesDto CreateInstance(int statusCode, string message)
        {
            // Passes the type to the generic CreateInstance so callers get a
            // RecipientEmailAddressesDto. The static new hides the inherited CreateInstance with
            // the same parameters.
            return CreateInstance<RecipientEmailAddressesDto>(statusCode, message);
        }

        public IList<RecipientEmailAddressDto> EmailAddresses { get; set; }

        public int RecipientId { get; set; }
    }
}
