using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace BRARENEX.Common.HttpRequest.Uri
{
    /// <summary>
    /// Builds the address of a service route from the service's base address and the route's
    /// template (e.g. "active-directory/groups/{groupId:int:min(1)}"). A parameter whose name
    /// matches a placeholder of the template fills it; any other parameter goes into the query
    /// string. Values are URL-escaped.
    /// </summary>
    public class HcUriBuilder
    {
        private static readonly Regex _placeholder = new Regex(@"\{(?<name>[A-Za-z0-9_]+)(:[^}]*)?\}");

        private readonly string _baseUri;
        private readonly string _routeTemplate;
        private readonly Dictionary<string, string> _routeValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<KeyValuePair<string, string>> _queryValues = new List<KeyValuePair<string, string>>();

        public HcUriBuilder(string baseUri, string routeTemplate)
        {
            _baseUri = (baseUri ?? string.Empty).TrimEnd('/');
            _routeTemplate = (routeTemplate ?? string.Empty).TrimStart('~', '/');
        }

        public HcUriBuilder AddParameter(string name, object value)
        {
            var text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
            if (_placeholder.Matches(_routeTemplate).Cast<Match>().Any(m => string.Equals(m.Groups["name"].Value, name, StringComparison.OrdinalIgnoreCase)))
            {
                _routeValues[name] = text;
            }
            else
            {
                _queryValues.Add(new KeyValuePair<string, string>(name, text));
            }

            return this;
        }

        /// <summary>
        /// True when the template holds a placeholder of that name.
        /// </summary>
        public bool HasRouteParameter(string name)
        {
            return _placeholder.Matches(_routeTemplate).Cast<Match>().Any(m => string.Equals(m.Groups["name"].Value, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The address; a placeholder with no value is left out with the slash before it.
        /// </summary>
        public System.Uri Uri
        {
            get
            {
                var path = _placeholder.Replace(_routeTemplate, m =>
                {
                    string value;
                    return _routeValues.TryGetValue(m.Groups["name"].Value, out value) ? System.Uri.EscapeDataString(value) : string.Empty;
                });
                path = Regex.Replace(path, "/{2,}", "/").TrimEnd('/');

                var address = _baseUri + "/" + path;
                if (_queryValues.Count > 0)
                {
                    address += "?" + string.Join("&", _queryValues.Select(p => System.Uri.EscapeDataString(p.Key) + "=" + System.Uri.EscapeDataString(p.Value)));
                }

                return new System.Uri(address);
            }
        }
    }
}
