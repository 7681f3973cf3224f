using System.Linq;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// An object copied into another shape: the members of the same name and type.
    /// </summary>
    public static class BeanHelper
    {
        public static TDto ToDto<TSource, TDto>(TSource source) where TDto : new()
        {
            var dto = new TDto();
            foreach (var target in typeof(TDto).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var from = typeof(TSource).GetProperty(target.Name);
                if (from != null && from.CanRead && from.GetIndexParameters().Length == 0 && target.PropertyType.IsAssignableFrom(from.PropertyType))
                {
                    target.SetValue(dto, from.GetValue(source));
                }
            }
            return dto;
        }
    }
}
