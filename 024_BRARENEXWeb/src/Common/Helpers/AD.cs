using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Security.Principal;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The users of the directory (Active Directory) the panel's machine belongs to, for the panel
    /// with Windows authentication turned on (IsWindowsAuthenticationEnabled).
    /// </summary>
    public class AD
    {
        /// <summary>
        /// The directory's enabled user accounts.
        /// </summary>
        public List<adUserPrincipal> GetActiveAdUsersList()
        {
            var users = new List<adUserPrincipal>();
            using (var root = new DirectoryEntry("LDAP://RootDSE"))
            {
                var namingContext = (string)root.Properties["defaultNamingContext"].Value;
                var enterprise = namingContext.Replace("DC=", string.Empty).Replace(",", ".");
                using (var domain = new DirectoryEntry("LDAP://" + namingContext))
                using (var searcher = new DirectorySearcher(domain,
                    "(&(objectCategory=person)(objectClass=user)(!(userAccountControl:1.2.840.113556.1.4.803:=2)))",
                    new[] { "givenName", "sn", "sAMAccountName", "objectSid" }))
                {
                    searcher.PageSize = 500;
                    foreach (SearchResult result in searcher.FindAll())
                    {
                        users.Add(new adUserPrincipal
                        {
                            GivenName = Value(result, "givenName"),
                            Surname = Value(result, "sn"),
                            SamAccountName = Value(result, "sAMAccountName"),
                            Sid = result.Properties["objectSid"].Count > 0 ? new SecurityIdentifier((byte[])result.Properties["objectSid"][0], 0) : null,
                            Enterprise = enterprise
                        });
                    }
                }
            }
            return users;
        }

        private static string Value(SearchResult result, string property)
        {
            return result.Properties[property].Count > 0 ? Convert.ToString(result.Properties[property][0]) : null;
        }
    }
}
