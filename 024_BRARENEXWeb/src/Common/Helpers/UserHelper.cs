using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Configuration;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Helpers for what the panel sends back to the user's browser.
    /// </summary>
    public static class UserHelper
    {
        /// <summary>
        /// The text shown in place of a password.
        /// </summary>
        public const string PasswordMask = "********";

        /// <summary>
        /// The display settings (configuration items) with this system name, as the back end gives them to the
        /// signed-in user; none when it gives none.
        /// </summary>
        public static IList<ConfigurationItemModel> GetConfigDetailsForUser(string systemName)
        {
            var settings = new DisplaySettingsServiceClient().GetDisplaySettings();
            return (settings?.ConfigurationItems ?? new List<ConfigurationItemModel>())
                .Where(item => item.SystemName == systemName)
                .ToList();
        }

        /// <summary>
        /// The panel's setting of this name (appSettings).
        /// </summary>
        public static string GetApplicationSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Replaces the value of every non-empty string property whose name contains "Password" with
        /// <see cref="PasswordMask"/>, in the object itself or, for a list, in each of its items, so
        /// no password reaches the browser (a name ending in "Var" holds the name of a form field, no
        /// password, and stays). With <paramref name="nested"/> the objects held in the
        /// object's other properties are masked too. Returns the same object.
        /// </summary>
        public static T MaskPasswords<T>(T value, bool nested = true)
        {
            Mask(value, nested, 0);
            return value;
        }

        private static void Mask(object value, bool nested, int depth)
        {
            if (value == null || value is string || depth > 8)
            {
                return;
            }
            if (value is IEnumerable items)
            {
                foreach (var item in items)
                {
                    Mask(item, nested, depth + 1);
                }
                return;
            }
            var type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || type.IsValueType)
            {
                return;
            }
            foreach (var property in type.GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                if (property.PropertyType == typeof(string))
                {
                    if (property.CanWrite && property.Name.IndexOf("Password", StringComparison.OrdinalIgnoreCase) >= 0
                        && !property.Name.EndsWith("Var", StringComparison.Ordinal) && !string.IsNullOrEmpty((string)property.GetValue(value)))
                    {
                        property.SetValue(value, PasswordMask);
                    }
                }
                else if (nested && !property.PropertyType.IsValueType)
                {
                    Mask(property.GetValue(value), true, depth + 1);
                }
            }
        }
    }
}
