using System;

namespace BRARENEX.DAL.Core.ADO
{
    /// <summary>
    /// Names the column a PopulateOptions member of an entity is filled from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class SourceColumnAttribute : Attribute
    {
        public SourceColumnAttribute(string sourceColumnName)
        {
            SourceColumnName = sourceColumnName;
        }

        public string SourceColumnName { get; private set; }
    }
}
