/*
 * Gives the formatters a shared step that turns a DataSourceResult into an anonymous object before
 * serialization and passes every other value through unchanged.
 */
using System;
using System.Net;
using System.Net.Http.Formatting;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Workflow.Apis.Helper.MediaFormatters
{
    public abstract class MediaTypeFormatterBase : MediaTypeFormatter
    {
        protected const string ResolverKey = "4B4A2F65-804F-40B6-B035-15E9E7576E87";

        protected object FormateResponse(Type type, object value)
        {
            // Only a DataSourceResult is reshaped: other values return here, or at the null check
            // below when the declared type is an array.
            if (!(value is DataSourceResult) && !type.IsArray)
            {
                return value;
            }

            var data = value as DataSourceResult;
            if (data == null)
            {
                return value;
            }

            // StatusCode is always OK and ModelState repeats Errors, and Code is cast to int so it
            // serializes as a number.
            var result = new
            {
                Success = data.Success,
                Code = (int)data.Code,
                Data = data.Data,
                Total = data.Total,
                AggregateResults = data.AggregateResults,
                Errors = data.Errors,
                Exception = data.Exception,
                StatusCode = HttpStatusCode.OK,
                ModelState = data.Errors,
                Status = data.Status,
                Attachment = data.Attachment,
                IsAttachmentJob = data.IsAttachmentJob,
                ByteArray = data.ByteArray
            };

            return result;
        }
    }
}
