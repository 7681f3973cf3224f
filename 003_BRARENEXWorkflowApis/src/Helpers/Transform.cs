using System.Linq;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// Turns a request into the model a transaction takes: the members of the same name copied.
    /// </summary>
    public static class Transform
    {
        public static TModel ToModel<TDto, TModel>(TDto input) where TModel : new()
        {
            var model = new TModel();
            foreach (var target in typeof(TModel).GetProperties().Where(p => p.CanWrite))
            {
                var source = typeof(TDto).GetProperty(target.Name);
                if (source != null && source.CanRead && target.PropertyType.IsAssignableFrom(source.PropertyType))
                    target.SetValue(model, source.GetValue(input));
            }
            return model;
        }
    }
}
