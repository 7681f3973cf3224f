/*
 * Exposes endpoints to read and set logging values and to read or delete a named log file,
 * optionally for a given server address. Each action hands its inputs to the logging transaction
 * and wraps the result in a response. There is no try/catch, so exceptions from the transaction
 * leave the action unchanged. The two file actions first check the name with IsPlainFileName and
 * answer 400 Bad Request when the check fails.
 */
using System.IO;
using System.Net;
using System.Web.Http;
using System.Net.Http;
using BRARENEX.Workflow.Apis.Models.Logging;
using System.Runtime.CompilerServices;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

 
namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("debug-logs")]
    [ValidateRights]
    public class LoggingController : ApiController
    {
        private readonly ILoggingTransaction _loggingTransaction;

       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoggingController(ILoggingTransaction loggingTransaction)
        {
            _loggingTransaction = loggingTransaction;
        }

        /// <summary>
        /// Both routes reach this action. Without the segment, serverIp keeps its default of "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("{serverIp}")]
        [HttpGet]
        [Route("")]        
        public HttpResponseMessage GetLoggingValues(string serverIp="")
        { 
            var response = _loggingTransaction.GetLoggingValues(serverIp);
            return Request.CreateResponse(HttpStatusCode.OK, response);          
        }
        

        /// <summary>
        /// Both routes reach this action, but it has no serverIp parameter, so only the body's
        /// loggingDto is passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("{serverIp}")]
        [HttpPut]
        [Route("")]      
        
        public HttpResponseMessage SetLoggingValues(LoggingValuesDto loggingDto)
        {
            var response = _loggingTransaction.SetLoggingValues(loggingDto);           
            return Request.CreateResponse(HttpStatusCode.OK, response);          
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("{logFileName}/logfile/{serverIp}")]
        [HttpGet]
        [Route("{logFileName}/logfile")]        
        public HttpResponseMessage GetLogFileContent(string logFileName, string serverIp = "")
        {        
            if (!IsPlainFileName(logFileName))
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            }
            var response = _loggingTransaction.GetLogFileContents(new LogFileDto { LogFileName = logFileName, ServerIp = serverIp });
            return Request.CreateResponse(HttpStatusCode.OK, response);          
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpDelete]
        [Route("{logFileName}/logfile/{serverIp}")]        
        [Route("{logFileName}/logfile")]
        public HttpResponseMessage DeleteFileContent(string logFileName, string serverIp = "")
        {
            if (!IsPlainFileName(logFileName))
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            }
            var response = _loggingTransaction.DeleteLogFileContents(new LogFileDto { LogFileName = logFileName, ServerIp = serverIp });            
            // Unlike the other actions, which always answer 200, this one takes its status code
            // from the transaction's HttpStatus.
            return Request.CreateResponse(response.HttpStatus, response);
        }

        /// <summary>
        /// Accepts only a bare file name. "app.log" passes. "", "." and ".." fail, and so does
        /// "logs/app.log", because '/' is among the invalid file name characters and the name
        /// differs from what Path.GetFileName returns.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            return name != "." && name != ".." && name == Path.GetFileName(name);
        }

    }
}
