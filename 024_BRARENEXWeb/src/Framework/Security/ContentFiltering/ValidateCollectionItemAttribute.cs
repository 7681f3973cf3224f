using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Framework.Security.ContentFiltering
{
    /// <summary>
    /// Every item of the collection must be present and pass its own validation attributes.
    /// A null collection passes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ValidateCollectionItemAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            var items = value as IEnumerable;
            if (items == null)
            {
                return true;
            }

            foreach (var item in items)
            {
                if (item == null || !Validator.TryValidateObject(item, new ValidationContext(item), null, true))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
