/*
 * Wraps a list of combo box options; Data is null until assigned.
 */
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.Shared
{
    public class AyncComboboxDataModel
    {
        public List<AyncComboboxDataOptionModel> Data { set; get; }
    }
}
