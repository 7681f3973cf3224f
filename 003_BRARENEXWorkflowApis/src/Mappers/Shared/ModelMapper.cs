using System;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Mappers.Shared
{
    /// <summary>
    /// Which entity a model is read from and written to.
    /// </summary>
    public interface IMapperConfiguration
    {
        Type EntityType { get; }

        Type ModelType { get; }
    }

    /// <summary>
    /// Copies the values of the properties an entity and its model share (same name, assignable
    /// or plain convertible type) from one to the other, as its configuration pairs them.
    /// </summary>
    public class ModelMapper
    {
        private readonly IMapperConfiguration _configuration;

        public ModelMapper(IMapperConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// A new model of the configured type, filled from the entity.
        /// </summary>
        public dynamic MapToModel(object entity)
        {
            var model = Activator.CreateInstance(_configuration.ModelType);
            Copy(entity, model);
            return model;
        }

        /// <summary>
        /// Writes the model's values onto the entity given.
        /// </summary>
        public void MapToEntity(object model, object entity)
        {
            Copy(model, entity);
        }

        private static void Copy(object source, object target)
        {
            var targetProperties = target.GetType().GetProperties().Where(p => p.CanWrite && p.GetSetMethod() != null).ToDictionary(p => p.Name);
            foreach (var property in source.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                if (!targetProperties.TryGetValue(property.Name, out var targetProperty))
                {
                    continue;
                }
                if (targetProperty.PropertyType.IsAssignableFrom(property.PropertyType))
                {
                    targetProperty.SetValue(target, property.GetValue(source));
                }
                else if (targetProperty.PropertyType.IsPrimitive && property.PropertyType.IsPrimitive)
                {
                    // a flag kept as a number (byte) on one side and as a bool on the other
                    targetProperty.SetValue(target, Convert.ChangeType(property.GetValue(source), targetProperty.PropertyType));
                }
            }
        }
    }
}
