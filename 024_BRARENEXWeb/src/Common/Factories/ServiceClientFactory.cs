using System;

namespace BRARENEX.Web.Common.Factories
{
    /// <summary>
    /// Makes a service client for the back end's routes under a path (its route prefix).
    /// </summary>
    public static class ServiceClientFactory
    {
        public static T CreateClient<T>(string path)
        {
            return (T)Activator.CreateInstance(typeof(T), path);
        }
    }
}
