using System;
using System.Collections.Generic;
using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// Base of view models whose setters record each change of a tracked property
    /// (<see cref="AddPropertyMessage"/>); the record is read with <see cref="GetPropertyMessages"/>
    /// and is not part of the model's serialized form.
    /// </summary>
    public class PropertyMessageModel
    {
        private readonly List<PropertyMessage> _propertyMessages = new List<PropertyMessage>();

        /// <summary>
        /// The changes recorded so far, oldest first.
        /// </summary>
        public IList<PropertyMessage> GetPropertyMessages()
        {
            return _propertyMessages.AsReadOnly();
        }

        /// <summary>
        /// Records that <paramref name="propertyName"/> goes from <paramref name="oldValue"/> to
        /// <paramref name="newValue"/>; the name is shown through <paramref name="localize"/>. A
        /// value set again unchanged records nothing.
        /// </summary>
        protected void AddPropertyMessage(string newValue, string oldValue, string propertyName, MessageType messageType, Func<string, string> localize)
        {
            if (string.Equals(newValue, oldValue, StringComparison.Ordinal))
            {
                return;
            }

            _propertyMessages.Add(new PropertyMessage
            {
                PropertyName = propertyName,
                DisplayName = localize != null ? localize(propertyName) : propertyName,
                OldValue = oldValue,
                NewValue = newValue,
                MessageType = messageType
            });
        }
    }
}
