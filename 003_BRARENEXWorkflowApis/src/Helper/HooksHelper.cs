/*
 * Finds and creates, through reflection, an object whose type derives from or implements T and
 * also implements IHook. GetImplementor searches only T's own assembly, lists candidates through
 * GetHandlers, and instantiates the first one that IsInterfaceImplemented accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using BRARENEX.Common.Hooks.Interfaces;

namespace BRARENEX.Workflow.Apis.Helper
{
    /// <summary>
    /// Helper for adding hooks.
    /// </summary>
    public static class HooksHelper
    {
		/// <summary>
		/// Gets the types in the given assemblies that are assignable to the type.
		/// </summary>
		private static IEnumerable<Type> GetHandlers(this Type type, params Assembly[] assembliesToSearch)
        {
            // The query is lazy and runs inside the caller's foreach; T itself is excluded, but
            // interfaces and abstract types extending it are not.
            return from assembly in assembliesToSearch
                   from t in assembly.GetTypes()
                   where t != type && type.IsAssignableFrom(t)
                   select t;
        }

		/// <summary>
		/// Gets the implementor.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public static T GetImplementor<T>() where T:class
        {
            var currentAssembly = new Assembly[]{Assembly.GetAssembly(typeof(T)) };
            T instance = null;
            var TType = typeof(T);

            var subTypes = TType.GetHandlers(currentAssembly);

            foreach (var subType in subTypes)
            {
                if (subType.IsInterfaceImplemented())
                {
                    // CreateInstance needs a concrete class with a public parameterless
                    // constructor; an abstract or interface match throws rather than moving to the
                    // next type.
                    instance = Activator.CreateInstance(subType) as T;
                    break;
                }
            }

            // Null when no type in the assembly qualifies.
            return instance;
        }

        private static bool IsInterfaceImplemented(this Type a)
        {
            var isImplemented = false;
            var interfaces = a.GetInterfaces();
            foreach (var iface in interfaces)
            {
                if (iface == typeof(IHook))
                {
                    isImplemented = true;
                    break;
                }
                if (iface.IsInterfaceImplemented())
                {
                    isImplemented = true;
                    break;
                }
            }

            return isImplemented;
        }

       
    }

   
}
