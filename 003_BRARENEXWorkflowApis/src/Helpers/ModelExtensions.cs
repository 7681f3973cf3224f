using System.Linq;

namespace BRARENEX.Workflow.Apis.Helpers
{
    public static class ModelExtensions
    {
        /// <summary>
        /// Copies each readable property of source onto the writable property of target with the
        /// same name and type.
        /// </summary>
        public static T InjectFrom<T>(this T target, object source)
        {
            if (target == null || source == null)
            {
                return target;
            }

            var sourceProperties = source.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
            foreach (var sourceProperty in sourceProperties)
            {
                var targetProperty = target.GetType().GetProperty(sourceProperty.Name);
                if (targetProperty != null && targetProperty.CanWrite && targetProperty.PropertyType == sourceProperty.PropertyType)
                {
                    targetProperty.SetValue(target, sourceProperty.GetValue(source));
                }
            }

            return target;
        }
    }
}
