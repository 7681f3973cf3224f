using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Helpers the transactions share.
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// The values of an enum, as numbers.
        /// </summary>
        public static List<int> GetEnumList<T>() where T : struct
        {
            return Enum.GetValues(typeof(T)).Cast<object>().Select(Convert.ToInt32).ToList();
        }

        /// <summary>
        /// The [Description] of the enum member of the value, else its name (the value itself when no member has it).
        /// </summary>
        public static string GetEnumDescriptionByValue(Type enumType, int value)
        {
            var name = Enum.GetName(enumType, value);
            if (name == null)
                return value.ToString();
            var description = enumType.GetField(name).GetCustomAttribute<DescriptionAttribute>();
            return description != null ? description.Description : name;
        }

        /// <summary>
        /// The [Description] of the enum member, else its name.
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            return GetEnumDescriptionByValue(value.GetType(), Convert.ToInt32(value));
        }

        /// <summary>
        /// The value the call answers, or null when it throws.
        /// </summary>
        public static T? GetTryResult<T>(Func<T> call, T? whenFailed = null) where T : struct
        {
            try
            {
                return call();
            }
            catch (Exception)
            {
                return whenFailed;
            }
        }

        /// <summary>
        /// The object the call answers, or null when it throws.
        /// </summary>
        public static T GetTryResult<T>(Func<T> call) where T : class
        {
            try
            {
                return call();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The operation type a short code stands for: the name the control servers' operations of
        /// that code are kept under, else the code itself.
        /// </summary>
        public static string GetOperationTypeByShortCode(int shortCode)
        {
            using (var scope = new BRARENEX.DAL.Core.UnitOfWorkScope(true))
            {
                return scope.Query<string>("SELECT name FROM controlserversconfiguredoperation WHERE shortcode = @shortCode ORDER BY id LIMIT 1",
                           new { shortCode }).FirstOrDefault() ?? shortCode.ToString();
            }
        }
    
        /// <summary>
        /// Refuses a resource id that names no live resource, before an Exchange resource's rows
        /// are read.
        /// </summary>
        public static void ExchangeResourceIdEntryCheck(BRARENEX.DAL.Core.Interfaces.IUnitOfWork uow, int resourceId)
        {
            var resource = BRARENEX.DAL.Core.Interfaces.RepositoryQueryExtensions.GetDbSet<BRARENEX.DAL.Entities.QrResource>(uow)
                .FirstOrDefault(r => r.ResourceId == resourceId && r.MarkForDelete == 0);
            if (resource == null)
            {
                throw new InvalidOperationException("Resource " + resourceId + " does not exist");
            }
        }
    }
}
