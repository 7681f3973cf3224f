/*
 * Attribute that can be placed on a class more than once, each instance carrying a method name;
 * derived classes do not inherit it.
 */
using System;

namespace BRARENEX.Workflow.Apis.Attributes
{
    /// <summary>
    /// AllowMultiple lets one class carry several instances, each with its own MethodName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public class AutoMapperMapCreatorAttribute : Attribute
    {
        #region Constructor

        public AutoMapperMapCreatorAttribute()
        {
        }

        #endregion

        #region Public Properties

        public string MethodName { get; set; }

        private bool Enabled { get; set; }

        #endregion

        #region Public Method

        public void ExecuteFor(Type type)
        {

        }

        #endregion
    }
}
