using System;
using System.Linq;
using System.Web;
using Autofac;
using Autofac.Integration.WebApi;
using System.Reflection;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Apis.Helper
{
    /// <summary>
    /// Content for helper class.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Registers the type of the assembly.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="assembly">The assembly.</param>
        public static void RegisterTypes(ContainerBuilder builder, Assembly assembly)
        {
            // Any type whose name ends in "Service" is a candidate, including interfaces and
            // abstract types.
            var serviceTypes = assembly.GetTypes()
                                 .Where(t => t.Name.EndsWith("Service"));

            foreach (var serviceType in serviceTypes)
            {
                // SingleOrDefault throws if a type implements two or more interfaces ending in
                // "Service", which stops the whole registration.
                var serviceInterfaceType = serviceType.GetInterfaces()
                    .Where(t => t.Name.EndsWith("Service"))
                    .SingleOrDefault();

                // Types with no matching interface are skipped silently, so they cannot be
                // resolved through the container.
                if (serviceInterfaceType != null)
                    builder.RegisterType(serviceType)
                            .As(serviceInterfaceType)
                            .InstancePerRequest();
            }

           
        }

        /// <summary>
        /// Determines whether is used for billing enabled for the current user and his owners.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>
        ///   <c>true</c> if [is user billing enabled] [the specified user identifier]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsUserBillingEnabled(int userId)
        {
            // Always returns false, whatever the user id.
            bool status = false;
            return status;
        }

        /// <summary>
        /// Gets the user billing currency.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        public static BRARENEX.DAL.Entities.Currency GetUserBillingCurrency(int userId)
        {
            // Always returns null; callers must handle a missing currency.
            return null;
        }

        /// <summary>
        /// Gets the current user owner billing currency.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        public static BRARENEX.DAL.Entities.Currency GetOwnerBillingCurrency(int userId)
        {
            // Always returns null, like GetUserBillingCurrency.
            return null;
        }

    }
}
