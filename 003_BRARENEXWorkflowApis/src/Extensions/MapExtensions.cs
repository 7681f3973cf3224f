using AutoMapper;

namespace BRARENEX.Workflow.Apis.Extensions
{
    /// <summary>
    /// Maps between the transactions' DTOs and entities with the back end's AutoMapper profiles.
    /// </summary>
    public static class MapExtensions
    {
        /// <summary>
        /// A new T holding the source's values; null stays null.
        /// </summary>
        public static T MapTo<T>(this object source)
        {
            return source == null ? default(T) : (T)Mapper.Map(source, source.GetType(), typeof(T));
        }

        /// <summary>
        /// Copies the values of source onto target (the object it is called on) and returns target.
        /// </summary>
        public static T MapTo<T>(this T target, object source)
        {
            if (source != null)
            {
                Mapper.Map(source, target, source.GetType(), typeof(T));
            }
            return target;
        }

        /// <summary>
        /// Copies the values of source onto target, an existing object (for example a loaded entity).
        /// </summary>
        public static void MapIntoStrict(this object source, object target)
        {
            if (source != null && target != null)
            {
                Mapper.Map(source, target, source.GetType(), target.GetType());
            }
        }
    }
}
