namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The page size of a paged list request.
    /// </summary>
    public class Paging
    {
        public int RowsPerPage { get; set; }
    }
}
