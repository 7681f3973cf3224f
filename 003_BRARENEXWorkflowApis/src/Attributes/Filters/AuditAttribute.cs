using BRARENEX.Common.Constants.Enums;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Encryption;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Helper;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    /// <summary>
    /// Specifies whether the action is audited or not.
    /// </summary>
    public class AuditAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// Stores the module that is being audited.
        /// </summary>
        private string module;

        /// <summary>
        /// Stores the action that is being audited.
        /// </summary>
        private string actionName;

        /// <summary>
        /// Stores the name of the property that contains unique identifier of the resource.
        /// </summary>
        private string idPropertyName;

        /// <summary>
        /// Stores the name of the property that contains name of the resource.
        /// </summary>
        private string namePropertyName;

        /// <summary>
        /// Held as a field on the filter instance; Web API may cache and reuse filter attribute
        /// instances across concurrent requests, so any per-request state stored here is shared.
        /// </summary>
        private AuditLogDto auditLog;

        /// <summary>
        /// Gets or sets the instance of <see cref="IAuditLogTransaction"/>.
        /// </summary>
        public IAuditLogTransaction AuditTransaction
        {
            // Public settable so it can be assigned from outside, such as by property injection;
            // nothing in this class assigns it.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the module (object type) that is being audited.
        /// </summary>
        public string ObjectName
        {
            get { return module; }
            set { module = value; }
        }

        /// <summary>
        /// Gets or sets the action that is being audited.
        /// </summary>
        public string Description
        {
            get { return actionName; }
            set { actionName = value; }
        }

        /// <summary>
        /// Gets or sets the paths of the arguments that identify the resource: the first gives the
        /// identifier (and the name when no second is given), the second the name.
        /// </summary>
        public string[] ParameterNames
        {
            get { return new[] { idPropertyName, namePropertyName }; }
            set
            {
                idPropertyName = value != null && value.Length > 0 ? value[0] : null;
                namePropertyName = value != null && value.Length > 1 ? value[1] : idPropertyName;
            }
        }

        /// <summary>
        /// Initializes a new instance of class; the audited module, action and arguments are given by
        /// <see cref="ObjectName"/>, <see cref="Description"/> and <see cref="ParameterNames"/>.
        /// </summary>
        public AuditAttribute()
        {
        }

        /// <summary>
        /// Initializes a new instance of class for an action on no particular resource.
        /// </summary>
        public AuditAttribute(string module, string actionName)
            : this(module, actionName, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of class for an action on the resource whose identifier the given argument holds.
        /// </summary>
        public AuditAttribute(string module, string actionName, string idPropertyName)
            : this(module, actionName, idPropertyName, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of class for a user operation.
        /// </summary>
        public AuditAttribute(string module, EnumUserOperation operation, string idPropertyName, string namePropertyName)
            : this(module, operation.ToString(), idPropertyName, namePropertyName)
        {
        }

        /// <summary>
        /// Initializes a new instance of class for a user operation of a module.
        /// </summary>
        public AuditAttribute(EnumModule module, EnumUserOperation operation, string idPropertyName, string namePropertyName)
            : this(module.ToString(), operation.ToString(), idPropertyName, namePropertyName)
        {
        }

        /// <summary>
        /// Initializes a new instance of class for an audited method on the resource whose identifier the given argument holds.
        /// </summary>
        public AuditAttribute(string module, AuditMethodType method, string idPropertyName)
            : this(module, method.ToString(), idPropertyName, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of class for an audited method.
        /// </summary>
        public AuditAttribute(string module, AuditMethodType method, string idPropertyName, string namePropertyName)
            : this(module, method.ToString(), idPropertyName, namePropertyName)
        {
        }

        /// <summary>
        /// Initializes a new instance of class.
        /// </summary>
        public AuditAttribute(string module, string actionName, string idPropertyName, string namePropertyName)
        {
            // The two property names identify which members of the resource supply its identifier
            // and display name for the audit entry.
            this.module = module;
            this.actionName = actionName;
            this.idPropertyName = idPropertyName;
            this.namePropertyName = namePropertyName;
        }

        /// <summary>
        /// Executed before the action: gathers the audit entry (who, what, on which resource, with which
        /// parameters; the values of properties marked Encrypt are encrypted).
        /// </summary>
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            var generalHelper = new GeneralHelper();
            var principal = Thread.CurrentPrincipal;
            actionContext.Request.Headers.TryGetValues("authToken", out var tokens);

            var hiddenProperties = actionContext.ActionArguments.Values
                .Where(argument => argument != null)
                .SelectMany(argument => argument.GetType().GetProperties()
                    .Where(property => property.IsDefined(typeof(EncryptAttribute), true))
                    .Select(property => new { property.Name, Value = property.GetValue(argument) }))
                .GroupBy(property => property.Name)
                .ToDictionary(group => group.Key, group => group.First().Value);

            int.TryParse(Convert.ToString(GetArgumentValue(actionContext, idPropertyName)), out var sourceObjectId);

            auditLog = new AuditLogDto
            {
                UserId = generalHelper.GetUserId(actionContext),
                UserName = principal?.Identity?.Name,
                Token = tokens?.FirstOrDefault(),
                ActionName = actionName,
                ActionDesc = TrimAndEncrypt(GetActionParameters(actionContext), hiddenProperties),
                RequestUri = actionContext.Request.RequestUri.PathAndQuery,
                SourceObjectType = module,
                SourceObjectId = sourceObjectId,
                SourceObjectName = Convert.ToString(GetArgumentValue(actionContext, namePropertyName)),
                HttpMethod = actionContext.Request.Method.Method,
                IPAddress = generalHelper.GetIPAddress(actionContext),
                DateAdded = DateTime.UtcNow
            };
        }

        /// <summary>
        /// Executed after the action: records the audit entry with the answer's status code.
        /// </summary>
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            auditLog.HttpResponseCode = actionExecutedContext.Response != null
                ? ((int)actionExecutedContext.Response.StatusCode).ToString()
                : null;
            AuditTransaction.AddAuditLog(auditLog);
        }

        /// <summary>
        /// Gets the value named by a path over the action's arguments ("websiteId", "input.DisplayName");
        /// null when the path is empty or leads nowhere.
        /// </summary>
        private static object GetArgumentValue(HttpActionContext context, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            var names = path.Split('.');
            context.ActionArguments.TryGetValue(names[0], out var value);
            foreach (var name in names.Skip(1))
            {
                value = value?.GetType().GetProperty(name)?.GetValue(value);
            }

            return value;
        }

        /// <summary>
        /// Trims and encrypts the given data.
        /// </summary>
        private string TrimAndEncrypt(string data, Dictionary<string, object> hiddenProperties)
        {
            // Hidden-property handling is delegated entirely to DataEncrypter; this wrapper adds
            // no behaviour of its own.
            var jsonString = DataEncrypter.TrimAndEncrypt(data, hiddenProperties);
            return jsonString;
        }

        /// <summary>
        /// Gets the action parameter.
        /// </summary>
        private string GetActionParameters(HttpActionContext context)
        {
            // Serializes all bound action arguments as one JSON object keyed by parameter name, so
            // unserializable or cyclic arguments make Newtonsoft.Json throw here.
            string parameters = JsonConvert.SerializeObject(context.ActionArguments);
            return parameters;
        }
    }
}
