/*
 * Carries one custom field value for a user, keyed by the field's integer id.
 */
using System.Web;

namespace BRARENEX.Web.Models.User
{
    public class UserCustomFieldModel
    {
        public int CustomFieldId { get; set; }
        public string Value { get; set; }
    }
}
