using System.Collections.Concurrent;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// The state of an editor control of the panel's pages (a roles grid, a checkbox list): the
    /// page's script functions called when the control is bound and when its value changes, and
    /// the mode of the control that holds it.
    /// </summary>
    public class WebControlState
    {
        public string OnBindControlAsyncGridClientFunction { get; set; }

        public string OnControlChangeAsyncGridClientFunction { get; set; }

        public string ParentControlMode { get; set; }

        public string OnBindControlAsyncCheckboxListClientFunction { get; set; }

        public string OnControlChangeAsyncCheckboxListClientFunction { get; set; }

        /// <summary>
        /// The table and the resource the control's values belong to.
        /// </summary>
        public string TableName { get; set; }

        public string Resource { get; set; }
    }

    /// <summary>
    /// The states of the panel's editor controls, one for each control id, kept for the life of the
    /// application.
    /// </summary>
    public class WebControlStateLogic
    {
        private static readonly ConcurrentDictionary<string, WebControlState> _states = new ConcurrentDictionary<string, WebControlState>();

        /// <summary>
        /// The state of the control; a control seen for the first time starts with none set.
        /// </summary>
        public WebControlState Get(string controlId)
        {
            return _states.GetOrAdd(controlId ?? string.Empty, id => new WebControlState());
        }
    }
}
