namespace BRARENEX.DAL.Mapper
{
    /// <summary>
    /// The names of the routines (procedures) a DbOperation runs.
    /// </summary>
    public static class ExchangeMailDomainRoutines
    {
        public const string DefaultServerBinding = "DefaultServerBinding";
        public const string ExchangeMailboxDomain = "ExchangeMailboxDomain";
        public const string ExgMailbox = "ExgMailbox";
        public const string GetDefaultServerBinding = "GetDefaultServerBinding";
        public const string GetExchangeMailboxDomain = "GetExchangeMailboxDomain";
        public const string GetExgMailbox = "GetExgMailbox";
        public const string InsertUpdateDefaultServerBinding = "InsertUpdateDefaultServerBinding";
        public const string InsertUpdateExchangeMailboxDomain = "InsertUpdateExchangeMailboxDomain";
        public const string InsertUpdateExgMailbox = "InsertUpdateExgMailbox";
        public const string ListDefaultServerBinding = "ListDefaultServerBinding";
        public const string ListExchangeMailboxDomain = "ListExchangeMailboxDomain";
        public const string ListExgMailbox = "ListExgMailbox";
    }
}
