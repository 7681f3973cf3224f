using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Text;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// What a logged variable holds: a DTO of the API, or rows of the data layer.
    /// </summary>
    public enum LogVariableType
    {
        Dto,
        Db
    }

    /// <summary>
    /// The lines a transaction gathers about the portal service call it serves, written out together by
    /// UtilityWrite.LogPortalService.
    /// </summary>
    public class LogLine
    {
        private readonly StringBuilder _lines = new StringBuilder();

        public void AddHeader(string header)
        {
            _lines.AppendLine(header);
        }

        public void AddVariable(object value, string name, LogVariableType type)
        {
            _lines.AppendLine(type + " " + name + ": " + (value as string ?? JsonConvert.SerializeObject(value)));
        }

        public void AddVariableList(IEnumerable values, string name, LogVariableType type)
        {
            AddVariable(values?.Cast<object>().ToList(), name, type);
        }

        public override string ToString()
        {
            return _lines.ToString();
        }
    }

    public static class UtilityWrite
    {
        /// <summary>
        /// Writes the gathered lines to the application log, with the request they were gathered in.
        /// </summary>
        public static void LogPortalService(LogLine logLine, object controllerContext)
        {
            LogHelper.Logger.Error("Portal service " + controllerContext + System.Environment.NewLine + logLine);
        }
    }

    public static class ValidationExceptionExtensions
    {
        /// <summary>
        /// Each failing property with its message, one a line.
        /// </summary>
        public static string GetValidationExceptionMessage(this DbEntityValidationException exception)
        {
            return string.Join(System.Environment.NewLine, exception.EntityValidationErrors.SelectMany(e => e.ValidationErrors)
                .Select(v => v.PropertyName + ": " + v.ErrorMessage));
        }

        /// <summary>
        /// The failing entities' type names with their errors.
        /// </summary>
        public static object GetValidationExceptionDtoDetails(this DbEntityValidationException exception)
        {
            return exception.EntityValidationErrors.Select(e => new
            {
                Entity = e.Entry?.Entity?.GetType().Name,
                Errors = e.ValidationErrors.Select(v => v.PropertyName + ": " + v.ErrorMessage).ToList()
            }).ToList();
        }

        /// <summary>
        /// Drops the scope's changes and tells the caller why through its status.
        /// </summary>
        public static void RollBackChanges(this UnitOfWorkScope scope, StatusDto status, string message)
        {
            scope.RollBackChanges();
            status.IsSuccess = false;
            status.Message = message;
        }

        public static void RollBackChanges(this UnitOfWorkScope scope, StatusDto status, Exception exception)
        {
            scope.RollBackChanges(status, exception.Message);
        }
    }
}
