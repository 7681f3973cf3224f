using Newtonsoft.Json;

namespace BRARENEX.Web.Infrastructure.Extensions
{
    /// <summary>
    /// Copies a view model to its service model and back, property by property of the same name.
    /// </summary>
    public static class ModelExtensions
    {
        public static TDestination ToServiceModel<TSource, TDestination>(this TSource model)
        {
            return JsonConvert.DeserializeObject<TDestination>(JsonConvert.SerializeObject(model));
        }

        public static TDestination ToViewModel<TSource, TDestination>(this TSource model)
        {
            return JsonConvert.DeserializeObject<TDestination>(JsonConvert.SerializeObject(model));
        }
    }
}
