using System.Collections.Generic;

namespace BRARENEX.Web.Models.EmailTemplates
{
    /// <summary>
    /// The kinds of argument a template's condition may test, with the type each stands for.
    /// </summary>
    public class EmailAttributeObjectTypeModel
    {
        public IDictionary<string, string> GetAttributeObjectTypeDictionary()
        {
            return new Dictionary<string, string>
            {
                { "Text", typeof(string).FullName },
                { "Number", typeof(decimal).FullName },
                { "Date", typeof(System.DateTime).FullName },
                { "YesNo", typeof(bool).FullName }
            };
        }
    }
}
