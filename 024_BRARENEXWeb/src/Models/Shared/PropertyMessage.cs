using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// One change recorded by a model's setter: the property, its localized name and the values
    /// before and after.
    /// </summary>
    public class PropertyMessage
    {
        public string PropertyName { get; set; }

        public string DisplayName { get; set; }

        public string OldValue { get; set; }

        public string NewValue { get; set; }

        public MessageType MessageType { get; set; }
    }
}
