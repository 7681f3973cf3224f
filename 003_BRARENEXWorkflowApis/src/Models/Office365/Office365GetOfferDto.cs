/*
 * Holds a single category name in a plain backing field, with no checks on the value.
 */
namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365GetOfferDto
    {
        private string _categoryName;

        public string CategoryName
        {
            get { return _categoryName; }
            set { _categoryName = value; }
        }


    }
}
