using System;
using System.Dynamic;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Helpers of view models.
    /// </summary>
    public static class ViewHelper
    {
        /// <summary>
        /// The name of the property the selector reads, e.g. <c>x =&gt; x.Domain</c> gives
        /// "Domain". The selector runs against a recorder, not against a model, so no model value
        /// is read.
        /// </summary>
        public static string GetProperty(Func<dynamic, object> property)
        {
            var recorder = new PropertyNameRecorder();
            property(recorder);
            return recorder.Name;
        }

        /// <summary>
        /// Remembers the name of the first member read from it.
        /// </summary>
        private sealed class PropertyNameRecorder : DynamicObject
        {
            public string Name { get; private set; }

            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                if (Name == null)
                {
                    Name = binder.Name;
                }
                result = null;
                return true;
            }
        }
    }
}
