using System;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// A database error of a repository call, with the id of the record the call was about.
    /// </summary>
    [Serializable]
    public class DALException : Exception
    {
        public DALException(Exception innerException, int id)
            : base(string.Format("The database call for record {0} failed: {1}", id, innerException.Message), innerException)
        {
            Id = id;
        }

        public int Id { get; private set; }
    }
}
