using System.Collections.Generic;
using System.Net;

namespace BRARENEX.Workflow.Apis.Models
{
    /// <summary>
    /// The outcome of a check or an operation as the controllers answer it: the HTTP status and the
    /// content to send with it.
    /// </summary>
    public class HCHttpResult<T>
    {
        public HCHttpResult()
        {
            StatusCode = HttpStatusCode.OK;
        }

        public HttpStatusCode StatusCode { get; set; }

        public T Content { get; set; }
    }

    /// <summary>
    /// What an action tells of its outcome.
    /// </summary>
    public class ActionResultDto
    {
        public string Description { get; set; }
    }

    /// <summary>
    /// Whether a check is made for reading or for changing what it checks.
    /// </summary>
    public enum TransactionMode
    {
        Read,
        Write
    }

    /// <summary>
    /// The caller of the API: its id and the customers (companies) whose resources it may reach.
    /// </summary>
    public class ApiUserDto
    {
        public int UserId { get; set; }

        public IList<AccessibleCustomerDto> AccessibleCustomers { get; set; }
    }

    public class AccessibleCustomerDto
    {
        public int CompanyId { get; set; }
    }
}
