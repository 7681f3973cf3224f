using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Infrastructure.Extensions
{
    /// <summary>
    /// Puts a service search answer onto the page's search model.
    /// </summary>
    public static class AutoMapperHelper
    {
        public static PageResultModel<TDestination> MapSearchResult<TSource, TDestination>(TSource source, TDestination destination)
        {
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(source), destination);
            return new PageResultModel<TDestination> { PageResult = destination };
        }
    }
}
